/// <summary>
/// The two events that cEventsManager alternates between, round by round.
/// </summary>
public enum EventTypes { Concert, Science }
