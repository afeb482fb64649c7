using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the rider from a config string: the gender first, then category|element pairs, for
/// example "male|eyes|male_eyes_brown|face|male_face-1|hair|male_hair-1_brown|top|A|pants|B|shoes|C".
/// The model is the gender's placeholder from Resources/Characters; each chosen element shows as a
/// material named category|element on its SkinnedMeshRenderer.
/// </summary>
public class CharacterGenerator
{
	private const string ELEMENTS_PATH = "Characters/CharacterElements";
	private static readonly string[] APPAREL = new string[] { "top", "pants", "shoes" };

	private string m_gender;
	private List<string> m_categories = new List<string>();
	private Dictionary<string, string> m_elements = new Dictionary<string, string>();

	public static CharacterGenerator CreateWithConfig(string config)
	{
		CharacterGenerator generator = new CharacterGenerator();
		generator.PrepareConfig(config);
		return generator;
	}

	public void PrepareConfig(string config)
	{
		string[] tokens = config.Split('|');
		m_gender = tokens[0];
		m_categories.Clear();
		m_elements.Clear();
		for (int i = 1; i + 1 < tokens.Length; i += 2)
		{
			ChangeElement(tokens[i], tokens[i + 1]);
		}
	}

	public string GetConfigWithoutApparel()
	{
		string config = m_gender;
		foreach (string category in m_categories)
		{
			if (System.Array.IndexOf(APPAREL, category) < 0)
			{
				config += "|" + category + "|" + m_elements[category];
			}
		}
		return config;
	}

	/// <summary>
	/// Steps to the next or previous element the gender has in the category, wrapping around.
	/// </summary>
	public void ChangeElement(string category, bool next)
	{
		List<string> options = new List<string>();
		foreach (string entry in ((StringHolder)Resources.Load(ELEMENTS_PATH)).content)
		{
			string[] tokens = entry.Split('|');
			if (tokens[0] == m_gender && tokens[1] == category)
			{
				options.Add(tokens[2]);
			}
		}
		if (options.Count == 0)
		{
			return;
		}

		string current;
		m_elements.TryGetValue(category, out current);
		int index = options.IndexOf(current);
		if (index < 0)
		{
			index = next ? options.Count - 1 : 0;
		}
		index = (index + (next ? 1 : options.Count - 1)) % options.Count;
		ChangeElement(category, options[index]);
	}

	public void ChangeElement(string category, string itemId)
	{
		if (!m_elements.ContainsKey(category))
		{
			m_categories.Add(category);
		}
		m_elements[category] = itemId;
	}

	public GameObject Generate()
	{
		GameObject character = (GameObject)Object.Instantiate(Resources.Load("Characters/" + m_gender));
		return Generate(character);
	}

	public GameObject Generate(GameObject existing)
	{
		Material[] materials = new Material[m_categories.Count];
		for (int i = 0; i < m_categories.Count; i++)
		{
			materials[i] = new Material(Shader.Find("Diffuse"));
			materials[i].name = m_categories[i] + "|" + m_elements[m_categories[i]];
		}
		existing.GetComponent<SkinnedMeshRenderer>().sharedMaterials = materials;
		return existing;
	}
}
