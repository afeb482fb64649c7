/*
 * Sends account, save, score and friend requests to a web service through coroutines run on the
 * caller's MonoBehaviour. Each public call passes a page index and fills only its own fields.
 * WebCall builds a form, hashes any password, adds a token hash, posts to a URL built from stored
 * strings, and hands the reply text, or null on a transport error, to the callback.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Text;
using System.Security.Cryptography;
using System.Collections.Generic;

public static class WebDatabase
{
    private static string GetStoredString(int pIndex)
    {
        // Loads the resource on every call and returns the entry at pIndex; entry 0 prefixes the
        // request URL, entry 2 is appended to the token input, and the page numbers select further
        // entries.
        return ((StringHolder)Resources.Load("Missions/MissionInfo")).content[pIndex];
    }

	#region Result codes + error handling
	public static class ResultCodes
	{
		public const string OK 				= "OK";
		public const string NEW_RECORD 		= "NEW RECORD";
		public const string FAILED 			= "FAILED";
		public const string ERROR_PREFIX	= "ERROR:";
		
		public static bool IsAnyError(string serverAnswer)
		{
			// The null test comes first, so StartsWith is never called on null; the null that
			// WebCall passes on failure therefore counts as an error.
			return (serverAnswer == null || serverAnswer == FAILED || serverAnswer.StartsWith(ERROR_PREFIX));
		}
	}
	#endregion
	
	#region Cached password / name
	private static string s_cachedPassword;
	private static string s_cachedName = null;
	
	public static string CachedName
	{
		get
		{
			return s_cachedName;
		}
	}
	
	public static string CachedPassword
	{
		get
		{
			return s_cachedPassword;
		}
	}
	
	/// <summary>
	/// This only stores the values; none of the request methods here read them.
	/// </summary>
	public static void CacheAccount(string pName, string pPassword)
	{
		s_cachedName = pName;
		s_cachedPassword = pPassword;
	}
	#endregion
	
	#region Table names
	public static string GlobalRankTableName 
	{ 
		get
		{
			return "GlobalRankingTable";
		}
	}
	#endregion
	
    /// <summary>
    /// Hashes the ASCII bytes of text and writes each of the 20 bytes as two lowercase hex digits,
    /// giving 40 characters; for example, byte 10 becomes "a" and is padded to "0a".
    /// </summary>
    public static string GetSHA1Hash(string text)
    {
        SHA1CryptoServiceProvider _SHA1CryptoServiceProvider = new SHA1CryptoServiceProvider();
        byte[] arrbyteHashValue;
        byte[] arrbyteValueToHash;
        string strHashData = null;
        string _hex_value = null;
        arrbyteValueToHash = System.Text.Encoding.ASCII.GetBytes(text);
        arrbyteHashValue = _SHA1CryptoServiceProvider.ComputeHash(arrbyteValueToHash);
        for (int i = 0; i < arrbyteHashValue.Length; i++)
        {
            _hex_value = Convert.ToString(arrbyteHashValue[i], 16);
            if (_hex_value.Length == 1) _hex_value = "0" + _hex_value;
            strHashData += _hex_value;
        }
        return strHashData;
    }

    /// <summary>
    /// Receives the reply body, or null when the request failed at the transport level.
    /// </summary>
    public delegate void ResultCallback(string serverAnswer);
    
    public static void CheckIfAccountExists(MonoBehaviour pWorker, string pName, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(4, pName, null, null, null, -1, null, pCallback));
    }

    public static void CreateAccount(MonoBehaviour pWorker, string pName, string pPassword, string pEmail, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(5, pName, null, pPassword, pEmail, -1, null, pCallback));
    }

    public static void LoadAccountData(MonoBehaviour pWorker, string pName, string pPassword, ResultCallback pCallback)
    {
		pWorker.StartCoroutine(WebCall(1, pName, null, pPassword, null, -1, null, pCallback));
    }
    
    public static void SaveAccountData(MonoBehaviour pWorker, string pName, string pSavedGame, string pPassword, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(3, pName, pSavedGame, pPassword, null, -1, null, pCallback));
    }

    public static void SubmitScore(MonoBehaviour pWorker, string pName, string pPassword, int pScore, string pTableName, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(6, pName, null, pPassword, null, pScore, pTableName, pCallback));
    }
    
    public static void GetScore(MonoBehaviour pWorker, string pName, string pPassword, string pTableName, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(7, pName, null, pPassword, null, -1, pTableName, pCallback));
    }

    public static void GetFriends(MonoBehaviour pWorker, string pName, string pPassword, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(8, pName, null, pPassword, null, -1, null, pCallback));
    }
    
    public static void AddFriend(MonoBehaviour pWorker, string pName, string pFriendName, string pPassword, ResultCallback pCallback)
    {
        // The friend's name travels in the saved-game slot, so it is sent as the "saved_game"
        // field and becomes part of the token.
        pWorker.StartCoroutine(WebCall(9, pName, pFriendName, pPassword, null, -1, null, pCallback));
    }
    
    public static void RemoveFriend(MonoBehaviour pWorker, string pName, string pFriendName, string pPassword, ResultCallback pCallback)
    {
        pWorker.StartCoroutine(WebCall(10, pName, pFriendName, pPassword, null, -1, null, pCallback));
	}

    private static IEnumerator WebCall(int pPage, string pName, string pSavedGame, string pPassword, string pEmail, int pScore, string pTableName, ResultCallback pCallback)
    {
 
        WWWForm _form = new WWWForm();

        if (pName != null)
		{
            _form.AddField("name", pName);
		}
		
		if(pSavedGame != null)
		{
			_form.AddField("saved_game", pSavedGame);
		}

		// Ensure password hash
		if (pPassword != null)
		{
        	// The password is replaced by its hash here, so the token below is built from the hash
        	// rather than the plain text; token values are joined in form order with no
        	// separators.
        	pPassword = GetSHA1Hash(pPassword); 
            _form.AddField("pass_hash", pPassword);			
		}
		
		if(pEmail != null)
		{
			_form.AddField("email", pEmail);
		}

		// A value of -1 marks "no score", so a score of -1 is neither sent nor included in the
		// token.
		if (pScore != -1)
		{
       		_form.AddField("score", pScore);			
		}

		if (pTableName != null)
		{
       		_form.AddField("table_name", pTableName);			
		}
		
		// Add token for security
		_form.AddField("token", GetSHA1Hash((pName != null ? pName : string.Empty) + 
											(pSavedGame != null ? pSavedGame : string.Empty) + 
											(pPassword != null ? pPassword : string.Empty) +
											(pEmail != null ? pEmail : string.Empty) + 
											(pScore != -1 ? pScore.ToString() : string.Empty) +
											(pTableName != null ? pTableName : string.Empty) +
											GetStoredString(2)));
		
        // The endpoint is stored entry 0 followed by the entry at the page index; for example,
        // SubmitScore posts to entry 0 plus entry 6.
        WWW _page = new WWW(GetStoredString(0) + GetStoredString(pPage), _form);
        yield return _page;

	    if (!string.IsNullOrEmpty(_page.error))
	    {
	    	Debug.LogError(_page.error);
	        // Callers receive only null for any reported error; the error text goes only to the
	        // log.
	        pCallback(null);
	    }
	    else
	    {
            pCallback(_page.text);
	    }
    }
}
