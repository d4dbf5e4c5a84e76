namespace CommonEnum
{
	/// <summary>
	/// Currency a mall row is priced in (m_priceType): gold is paid from m_gold, jade from m_coin.
	/// </summary>
	public enum PriceType
	{
		Gold = 1,
		BindGold = 2,
		Jade = 3
	}
}
