using UnityEngine;

public static class PlayerGlobalRank
{
    /// <summary>
    /// Load my global rank
    /// </summary>
    /// <param name="callback">if the score is fetched, this callback function will called with the global rank and my global score</param>
    public static void LoadFromServer(MonoBehaviour worker, LoadedCallback callback)
    {
#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WEBPLAYER		
		if(!Database.IsLocalProfile)
		{
			WebDatabase.GetScore(worker, WebDatabase.CachedName, WebDatabase.CachedPassword, WebDatabase.GlobalRankTableName,
				delegate(string serverAnswer)
				{
					string rank = "-", respect = "-";
					
					if(!WebDatabase.ResultCodes.IsAnyError(serverAnswer))	// Return the BEST score of this account !
					{				
						string[] dataParts = serverAnswer.Split(';');

						string scoresAndRanks = dataParts[0];
						
						string[] arrayParts = scoresAndRanks.Split('#');
						
						if(arrayParts.Length == 9)
						{
							respect = arrayParts[0];
							rank = arrayParts[8];
						}
					}
					
					callback(rank == "-" ? rank : UtilityGUI.FormatRank(rank), respect);
				});
		}
#endif
    }
	
	/// <summary>
	/// This only works if submitting an real score!
	/// </summary>
	public static void Add(int gainedRespect)
	{
#if UNITY_IPHONE || UNITY_ANDROID || UNITY_WEBPLAYER
		if(!Database.IsLocalProfile)
		{
			int respect = (int)(Database.Instance.GetFloat(Database.Variable.RESPECT, 0) + 0.1F); // Respect is a float !
			respect += gainedRespect;
		 	Database.Instance.SetFloat(Database.Variable.RESPECT, respect);
			 
			UtilityWorkerBehaviour worker = UtilityWorkerBehaviour.GetWorker();
			
			WebDatabase.SubmitScore(worker, WebDatabase.CachedName, WebDatabase.CachedPassword, respect, WebDatabase.GlobalRankTableName, 
							delegate (string serverAnswer)
							{						
								Object.Destroy(worker.gameObject);
							
								if(WebDatabase.ResultCodes.IsAnyError(serverAnswer))
								{
									UtilityGUI.ShowErrorMessage("Could not update global ranking!\nPlease check your internet connection!");
								}
							});
		}
#endif
	}
		
    public delegate void LoadedCallback(string globalRank, string globalRespect);
}
