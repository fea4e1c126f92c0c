namespace Vrf.Core;

/// <summary>
/// Represents a min, max pair of type <typeparamref name="T"/>.
/// </summary>
public class MinMaxValuePair<T>
{
    /// <summary>
    /// Nothing enforces Min not exceeding Max; both default to default(T) until set.
    /// </summary>
    public T Max { get; set; }
    
    public T Min { get; set; }
}
