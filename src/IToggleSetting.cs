/// <summary>
/// Switches a setting on or off and reports whether it is on.
/// </summary>
public interface IToggleSetting
{
    void turnOn();
    void turnOff();
    bool isTurnedOn();
}
