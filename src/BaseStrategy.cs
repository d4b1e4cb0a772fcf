/// <summary>
/// One order a character carries out until CheckEndStrategy says it is done.
/// </summary>
public abstract class BaseStrategy
{
    public abstract void Update();

    public abstract bool CheckEndStrategy();

    public virtual void EndStrategy()
    {
    }
}
