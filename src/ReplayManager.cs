/// <summary>
/// Whether the play near a goal is being recorded for a replay.
/// </summary>
public class ReplayManager {
	public static bool isRecording;

	public static void startRecording () {
		isRecording = true;
	}

	public static void stopRecording () {
		isRecording = false;
	}
}
