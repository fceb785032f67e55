/*
 * Mixamo animation types: two wrap modes, axis sets for extracting root-motion position and
 * rotation, and a transition guard interface that lists key controls.
 */
namespace Mixamo {
	public enum MixamoWrapMode {
		ClampForever = 0,
		Loop = 1,
	}

	public enum RootMotionExtractionType {
		None = 0,
		Z = 1,
		X = 2,
		Y = 3,
		XY = 4,
		YZ = 5,
		XZ = 6,
		XYZ = 7,
	}

	public enum RootMotionRotExtractionType {
		None = 0,
		X = 1,
		Y = 2,
		Z = 3,
	}

	public interface TransitionHandler {
		string[] KeyControls();
		bool CanTransitionTo(string guard, string source, string destination);
	}
}
