using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds one state of each kind and runs the current one.
/// </summary>
public class FSM
{
    private List<BaseState> states = new List<BaseState>();
    private BaseState currentState;

    public void AddState(BaseState state)
    {
        states.Add(state);
    }

    public void SetState<T>() where T : BaseState
    {
        currentState = states.OfType<T>().First();
        currentState.Enter(this);
    }

    public void Update()
    {
        currentState?.Update(this);
    }
}
