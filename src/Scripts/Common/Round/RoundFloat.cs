/// <summary>
/// Rounding modes: values 0 to 4 equal the number of decimal digits kept, and -1 means no rounding.
/// </summary>
public enum RoundFloatEnum {
    DontRoundFloat = -1,
    RoundToInteger = 0,
    RoundTo1DiginAfterPoint = 1,
    RoundTo2DiginAfterPoint = 2,
    RoundTo3DiginAfterPoint = 3,
    RoundTo4DiginAfterPoint = 4,
}
