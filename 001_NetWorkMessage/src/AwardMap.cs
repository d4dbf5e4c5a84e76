/// <summary>
/// Holds one reward entry made of an item id, an amount and a bind value; IsBund is true only when
/// that value equals 1.
/// </summary>
public class AwardMap {

	int bund;
	int count;
	bool isBund;
	int itemId;

	public AwardMap(int ID, int Count, int Bund) {
		itemId = ID;
		count = Count;
		bund = Bund;
	}

	public int Count {
		get {
			return count;
		}
	}
	public bool IsBund {
		get {
			if (bund == 1) {
				return true;
			}
			return false;
		}
	}
	public int ItemId {
		get {
			return itemId;
		}
	}
}
