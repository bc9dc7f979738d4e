using System;

/// <summary>
/// the Action Object of Commands
/// </summary>
/// <param name="updateWindow">is Update the Window</param>
/// <param name="userPasswordCDC">user password Class</param>
public delegate bool CommandAO(bool updateWindow, global::WindOINV3.CDC.UserPasswordCDC userPasswordCDC);
