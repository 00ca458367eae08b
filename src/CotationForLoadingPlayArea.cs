/*
 * Supplies a random tip line for the loading screen from a fixed list of gameplay hints, and holds
 * a private routine that word-wraps a string into lines of at most 35 characters.
 */
using UnityEngine;

public static class CotationForLoadingPlayArea {

	static string[] AllCotation = {"Headshot earns you more Coins", "Unlock Powerful Guns with Coins",
									"Control the gun speed in Settings Page",
									"As the Game Progresses,\n the speed of the whale will increase",
									"You will lose one energy when you missed a shot"};
	public static string GetCotation(int pCotationNo)
	{
		// Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
		// Length-1 and every tip can come up.
		return AllCotation[Random.Range(0,AllCotation.Length)];
	}

	/// <summary>
	/// Takes successive 35-character windows of the input and cuts each one after its last space,
	/// or at the window's end when the next character is a space. It appends a newline after each
	/// piece and stops once the remainder fits in one window, which is appended as it is.
	/// </summary>
	private static string ParsingCorrentCotation(string pCurrentString)
	{
		int tLineCounter = 35;
		int mCounterForLineBreak = 1;
		int mLengthOfParsedString = 0;

		int mLastSpaceIndex = 0;
		string parsedString;
		string mStringToParsed = pCurrentString.Substring(0,tLineCounter);
		parsedString = null;
		while((mLengthOfParsedString + tLineCounter) < pCurrentString.Length)
		{
			if(pCurrentString[tLineCounter+mLengthOfParsedString] != ' ')
			{
				mLastSpaceIndex = mStringToParsed.LastIndexOf(" ") + 1;
			}
			else
			{
				mLastSpaceIndex = tLineCounter;
			}

			if(mLastSpaceIndex != -1)
			{
				mLengthOfParsedString += mLastSpaceIndex;
				parsedString += mStringToParsed.Substring(0,mLastSpaceIndex) +"\n";
			}
			else
			{
				mLengthOfParsedString += tLineCounter + 1;
				parsedString += mStringToParsed.Substring(0,tLineCounter) +"\n";
			}


			if( (mLengthOfParsedString+tLineCounter)<pCurrentString.Length )
			{
				mStringToParsed = pCurrentString.Substring(mLengthOfParsedString,tLineCounter);
			}
			else
			{
				mStringToParsed = pCurrentString.Substring(mLengthOfParsedString,pCurrentString.Length-mLengthOfParsedString);
			}

			mCounterForLineBreak++;
		}

		parsedString+=mStringToParsed;

		return parsedString;
	}
}
