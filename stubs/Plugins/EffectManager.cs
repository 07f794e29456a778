// Stand-in for the effects plug-in's EffectManager: the game only holds references to it.
public class EffectManager : UnityEngine.MonoBehaviour { }
