/*
 * Scores a dart hit on the board by turning each contact point into a sector number and a ring
 * multiplier, then keeping the best-scoring contact as the board's single result.
 */
using System;
using UnityEngine;

public class Dartboard : MonoBehaviour
{
	public float[] m_numberAreaMinAngles;
	public float[] m_numberAreaMaxAngles;
	public int[] m_numbers;
	
	public float m_double_distMin; 
	public float m_double_distMax;
	public float m_triple_distMin;
	public float m_triple_distMax;
	
	public float m_bulleye_distMax;
	public float m_bull_distMax;

	private Result m_result = null;
	
	public Result PlayerResult
	{
		get
		{
			return m_result;
		}
	}
	
	void OnCollisionEnter(Collision collisionInfo) 
	{
		// Don't count if it was Alrotias parts who collided (e.g. from bad throw or mid teleport)
		if ((collisionInfo.gameObject.name).Contains("Alrotia") || m_result != null)
		{
			return;
		}
		
		var contacts = collisionInfo.contacts;
		if (contacts.Length > 0)
		{
			for(int i = 0 ; i < contacts.Length ; ++i)
			{
				if (m_result == null)
				{
					m_result = getResult(contacts[i].point);
				}
				else 
				{
					Result oldResult = m_result;
					Result newResult = getResult(contacts[i].point);
					// When there are several contacts, the highest Score wins: a Double 20 (40)
					// beats a Triple 5 (15), and misses return null, so they never replace a hit.
					if (newResult != null && newResult.Score > oldResult.Score)
					{
						m_result = newResult;
					}				
				}
			}
		}
		else 
		{
			Debug.LogError("Error!");
		}	
	}
	
	private Result getResult(Vector3 contact)
	{
		// Get position in dartboard space
		Vector3 localContact = contact - transform.position;
		// Removes the part of the offset along the board's normal, so dist is the radial distance
		// within the board's plane.
		localContact = localContact - transform.up * Vector3.Dot(localContact, transform.up);
		float dist = localContact.magnitude;
		localContact.Normalize();
		float angle = Vector3.Angle(localContact, transform.forward);
		// Vector3.Angle gives 0 to 180 degrees from forward; taking the sign of the right-hand
		// component extends this to -180 to 180.
		angle *= Mathf.Sign(Vector3.Dot(localContact, transform.right)); // Flip if it is actually left side
		
		// To positive angle
		while(angle < m_numberAreaMinAngles[0])
		{
			// Adds full turns until the angle is at least the first sector's minimum, so it can be
			// matched against the configured sector ranges.
			angle += 360;
		}
		
		// Get the number
		int i;
		for(i = 0 ; i < 20 ; ++i)
		{
			if (m_numberAreaMinAngles[i] <= angle && m_numberAreaMaxAngles[i] >= angle)
			{
				break;
			}
		}
		// When no sector matches, the hit scores as number 20 and the angle is logged.
		if (i >= 20)
		{
			Debug.LogError("Wrong dart number " + angle);
			i = 20;
		}
		else
		{
			i = m_numbers[i];
		}
		
		// Get multiplier		
		if (dist < m_double_distMax)
		{
			bool isBullsEye = dist < m_bulleye_distMax;		
			bool isBull = !isBullsEye && dist < m_bull_distMax;		
			bool isDouble = dist > m_double_distMin && dist < m_double_distMax;		
			bool isTriple = dist > m_triple_distMin && dist < m_triple_distMax;

			// Bull and Bull's Eye force a multiplier of 1 because Score returns a fixed 25 or 50
			// for them; a hit outside both ring bands scores as a single.
			return new Result(i, (isBullsEye || isBull) ? 1 : (isDouble ? 2 : (isTriple ? 3 : 1)), isBull, isBullsEye);
		}
		else
		{
			// Miss
			return null;
		}
	}
	
	public class Result
	{
		private int m_number;
		private int m_multiplier;
		private bool m_isBull;
		private bool m_isBullsEye;
		
		public Result(int number, int multiplier, bool isBull, bool isBullsEye)
		{
			m_number = number;
			m_multiplier = multiplier;
			m_isBull = isBull;
			m_isBullsEye = isBullsEye;
		}
		
		public int Score
		{
			get
			{
				if (m_isBullsEye)
				{
					return 50;
				}
				else if (m_isBull)
				{
					return 25;
				}
				else 
				{
					return (m_number * m_multiplier);
				}
			}
		}
		
		public override string ToString ()
		{
			if (m_isBullsEye)
			{
				return " - GREAT! -> Bull's Eye <-";
			}
			else if (m_isBull)
			{
				return " - Bull";
			}
			else
			{
				if (m_multiplier == 3)
				{
					return " - Triple " + m_number;
				}
				else if (m_multiplier == 2)
				{
					return " - Double " + m_number;
				}
			}

			return string.Empty;
		}
	}
}
