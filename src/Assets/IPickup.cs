/// <summary>
/// Lets a caller have a pickup collected by the given PlayerScript.
/// </summary>
public interface IPickup
{
    void Collect(PlayerScript player);
}
