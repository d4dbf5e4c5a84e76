namespace CommonEnum
{
	/// <summary>
	/// Task mark over an NPC's head; 0 shows no mark.
	/// </summary>
	public enum NPC_State_Type
	{
		MainFeeder_CanReceived = 1,
		MainFeeder_Completed = 2,
		Daily_CanReceived = 3,
		Daily_Completed = 4
	}
}
