namespace RentaTia
{
	/// <summary>
	/// Card-type texts put in ResponseCardType.
	/// </summary>
	public static class CardType
	{
		public const string ResursCC = "ResursCC";
	}
}
