/// <summary>
/// FSM state: SetState calls Enter, FSM.Update calls Update, and both do nothing by default.
/// </summary>
public abstract class BaseState
{
    public virtual void Enter(FSM fsm)
    {
    }

    public virtual void Update(FSM fsm)
    {
    }
}
