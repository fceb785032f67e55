/// <summary>
/// Returns a BlendInfo of weight, time and index for a named control parameter.
/// </summary>
public interface AnimationInfo {
	BlendInfo GetBlendInfo(string control_param);
}

public struct BlendInfo {
	public int weight;
	public float time;
	public int index;
}
