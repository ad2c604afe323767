namespace Game.Presentation.UI.Alliance.Tabs
{
	public enum MembersSort
	{
		VictoryPoints, // sort by victory points
		AttacksWon, // sort by attacks won amount
		DefensesWon, // sort by defenses won amount
		DonatedEvents, // sort by donated
		RecievedEvents, // sort by recieved
		LastActive, // sort by last active
		/// <summary>
		/// MembersSortCnt equals the number of sort modes, 6, only while it stays last.
		/// </summary>
		MembersSortCnt // count
	}
}
