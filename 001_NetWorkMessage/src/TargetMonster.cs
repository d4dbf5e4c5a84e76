/// <summary>
/// A kill goal of a copy: the monster, how many to kill and how many are killed.
/// </summary>
public class TargetMonster
{
    public string name;
    public int targetNumber;
    public int currentNumber;
    public int monsterId;

    public TargetMonster(string name, int targetNumber, int monsterId)
    {
        this.name = name;
        this.targetNumber = targetNumber;
        this.monsterId = monsterId;
    }
}
