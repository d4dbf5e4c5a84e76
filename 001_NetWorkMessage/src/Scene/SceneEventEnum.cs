namespace Scene
{
	/// <summary>
	/// Events of the scene event bus; SceneEventSender and SceneEventReceiver pair up by this value.
	/// </summary>
	public enum SceneEventEnum
	{
		SceneChange,
		StartJoyControl,
		StopJoyControl,
		StartSkillControl,
		StopSkillControl,
		PosionControl,
		SeleteCharacterChange,
		ShowPlayerMesh,
		ShowPlayerTypeChange,
		Camera_Shake
	}
}
