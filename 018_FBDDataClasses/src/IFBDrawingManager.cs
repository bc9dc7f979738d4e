/*
 * Declares a factory delegate that builds a function block from its block info and a starting
 * drawing position.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;

namespace FBDDataClasses
{
    [Serializable]
    internal delegate IFunctionBlock delFunctionBlockProvider(IFunctionBlockInfo fbInfo, System.Drawing.Point startPosition);
}
