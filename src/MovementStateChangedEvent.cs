/// <summary>
/// Handler type that receives one MovementState, for listeners that are told about state changes.
/// </summary>
public delegate void MovementStateChangedEvent(MovementState state);
