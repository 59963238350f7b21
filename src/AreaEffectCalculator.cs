/// <summary>
/// Empty: only imported by Attack.cs through `using static`. It must not declare the hit-result
/// constants, which Attack.cs takes from Combat_Manager.
/// </summary>
public static class AreaEffectCalculator
{
}
