/// <summary>
/// Lets a caller deal an integer amount of damage without knowing the type.
/// </summary>
public interface IDamageable
{
    void TakeDamage(int damageAmount);
}
