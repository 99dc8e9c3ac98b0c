/*
 * Splits a comma-separated string into its pieces, keeping empty entries.
 */
using UnityEngine;

using System;

public class WordParser {

	public string[] Parse(string stringToParse){
        return stringToParse.Split(',');
    }
}
