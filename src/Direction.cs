/*
 * Names three orientations, Horizontal, Vertical and Diagonal, plus an unDefined value.
 */
using UnityEngine;

internal enum Direction
{
	Horizontal,
	Vertical,
	Diagonal,
	unDefined
}
