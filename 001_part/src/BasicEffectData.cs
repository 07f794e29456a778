/*
 * Serializable data holder pairing a name with two EffectManager references.
 */
using UnityEngine;

[System.Serializable()]
public class BasicEffectData {
	public EffectManager m_effect_random;
	public EffectManager m_effect_sync;

	public string  m_name;
}
