/*
 * Wheel groups; All (3) equals the bitwise OR of Front (1) and Back (2).
 */
using UnityEngine;

public enum JWheelType {
	Front = 1,
	Back  = 2,
	All   = 3
}
