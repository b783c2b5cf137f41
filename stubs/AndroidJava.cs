// Stands in for the Unity engine's JNI bridge: a Java class name is resolved to the stand-in class
// of that full name in stubs/, whose methods are called and static fields read by name. An unknown
// class or method throws, as JNI does.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly Type type;
		readonly object instance;

		internal AndroidJavaObject(Type type, object instance)
		{
			this.type = type;
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Invoke(instance, methodName, args);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Invoke(null, methodName, args);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return (T)Invoke(null, methodName, args);
		}

		public T GetStatic<T>(string fieldName)
		{
			FieldInfo field = type.GetField(fieldName) ?? throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
			object value = field.GetValue(null);
			return value == null ? default : (T)(object)new AndroidJavaObject(value.GetType(), value);
		}

		object Invoke(object target, string methodName, object[] args)
		{
			MethodInfo method = type.GetMethod(methodName) ?? throw new Exception("java.lang.NoSuchMethodError: " + methodName);
			return method.Invoke(target, args);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
			: base(Type.GetType(className) ?? throw new Exception("java.lang.ClassNotFoundException: " + className), null)
		{
		}
	}
}
