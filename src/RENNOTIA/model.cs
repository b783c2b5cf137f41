/*
 * Shared enums for ad kinds whose numbers are sent to the Java ad calls, item kinds, store pack
 * sizes and weather states.
 */
using System;
using UnityEngine;


/// <summary>
/// The values are explicit because MyAdsManager casts them to int for Java and casts parsed numbers
/// back, so "3" becomes INTERSTIAL.
/// </summary>
public enum eMyAdsTypes{
    VIDEO = 1,
    BANNER = 0,
	NATIVE = 2,
	INTERSTIAL = 3
};

/// <summary>
/// Every member has an explicit number, so inserting one in the middle does not shift the values
/// that follow it.
/// </summary>
public enum ItemType {
    FOOD = 0 ,
    BONFIRE = 1,
    FLOOR = 2,
    WALL = 3,
    S_AXE = 4,
    ROOF = 5,
    FISH = 6,
	WATER = 7,
	BANANA = 8,
	M_AXE = 9,
	D_AXE = 10,
	W_PICK = 11,
	M_PICK = 12,
	D_PICK = 13,
	WOOD = 14,
	STONE = 15,
	METAL = 16,
	COAL = 17,
	SULFUR = 18,
	DIAMOND = 19,
	SAND = 20,
	PLANT = 21,
	DOOR_WALL = 22,
	DOOR = 23,
	PILAR = 24, 
	BLOCK_WOOD = 25,
	BLOCK_STONE = 26,
	BLOCK_METAL = 27,
	BLOCK_DIAMOND = 28,
	WORKBENCH = 29,
	FURNACE = 30,
	BLOCK_COAL = 31,
	BLOCK_SAND = 32,
	BLOCK_SULFUR = 33,
	WALL_WINDOW = 34,
	BED = 35,
	CHAIR = 36,
	TABLE = 37,
	CUPBOARD = 38,
	ROOF_STONE = 39,
	ROOF_METAL = 40,
	ROOF_DIAMOND = 41,
	FLOOR_STONE = 42,
	FLOOR_METAL = 43,
	FLOOR_DIAMOND = 44,
	PILAR_STONE = 45,
	PILAR_METAL = 46,
	PILAR_DIAMOND = 47,
	WALL_STONE = 48,
	WALL_METAL = 49,
	WALL_DIAMOND = 50,
	WALL_WINDOW_STONE = 51,
	WALL_WINDOW_METAL = 52,
	WALL_WINDOW_DIAMOND = 53,
	WALL_DOOR_STONE = 54,
	WALL_DOOR_METAL = 55,
	WALL_DOOR_DIAMOND = 56,
	FISHING = 57,
	HEAT_FISH = 58,
	CAULDRON = 59,
	FISH_SOUP = 60,
	SEAWEED_SOUP = 61,
	SEAWEED = 62,
	FLARE = 63, 
    MEAT = 64,
    HEAT_MEAT = 65,
};

namespace RENNOTIA {
	[System.Serializable]
	public enum StorePacks {
		/// <summary>
		/// No values are given, so STARTER, MID and BIG are 0, 1 and 2 in declaration order.
		/// </summary>
		STARTER, MID, BIG
	} 
}

public enum WeatherType{
	CLEAN = 0,
	STORM = 1,
	RAIN = 2,
	FOG = 3,
}
