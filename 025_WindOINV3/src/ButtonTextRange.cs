using System;

/// <summary>
/// Represents Button Text Range by GB18030 encode 
/// </summary>
public struct ButtonTextRange
{
    /// <summary>
    /// the top left point X
    /// </summary>
    public short point1X;

    /// <summary>
    /// the top left point Y
    /// </summary>
    public short point1Y;

    /// <summary>
    /// the bottom right point X
    /// </summary>
    public short point2X;

    /// <summary>
    /// the bottom right point Y
    /// </summary>
    public short point2Y;
};
