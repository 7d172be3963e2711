/*
 * Declares an analytics contract with session start, pause, resume and end, plus event logging
 * whose timed events are closed by id.
 */
using System.Collections.Generic;

public interface IAnalyticsLogger
{
    void StartSession(string apiKey, bool isFirstSession);
    void PauseSession();
    void ResumeSession();
    void EndSession();

    void LogEvent(string eventId, bool timed = false);
    void LogEvent(string eventId, Dictionary<string, object> parameters, bool timed = false);
    void EndTimedEvent(string eventId);
}
