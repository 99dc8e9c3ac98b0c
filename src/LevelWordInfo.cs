/*
 * Holds one placed word: its id, its letters as separate strings, and its grid start and end
 * cells.
 */
using UnityEngine;

public class LevelWordInfo {

	public string[] wordString;

    public int id;
	public Vector2 start_XY=Vector2.zero;
	public Vector2 end_XY=Vector2.zero;



    public void SetWord( int wordId,string[] wordArray,Vector2 startPos, Vector2 endPos)
	{
        wordString = wordArray;
       
		
		start_XY = startPos;
		end_XY = endPos;

        id = wordId ;
	}
}
