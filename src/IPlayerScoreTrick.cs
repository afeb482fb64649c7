/*
 * Contract for a scoring trick: update and end-of-level hooks, plus read-only score, name and
 * connective.
 */
using UnityEngine;

public interface IPlayerScoreTrick {
		
		void OnUpdate();
		void EndLevel();

	float Score { get; }
	string Name { get; }
	string Connective { get; }
}
