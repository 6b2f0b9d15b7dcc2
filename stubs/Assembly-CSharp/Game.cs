// Stand-in for the game's Assembly-CSharp.dll: only what Easy Sweeper uses.
public class GoPointerButton
{
    public virtual void OnAltHeld()
    {
    }
}

public class ShipItem : GoPointerButton
{
    public bool sold;
}

public class ShipItemBroom : ShipItem
{
    private Cleaner cleaner;

    public ShipItemBroom(Cleaner cleaner)
    {
        this.cleaner = cleaner;
    }
}

public class Cleaner
{
    public bool activated;
}
