/*
 * Stores pixel widths scaled by GuiClr.Layout.ScaleX from base values of 130, 100 and 250 into
 * Module1's shared fields mml, mmv and mna.
 */
using Microsoft.VisualC;
using System.Runtime.CompilerServices;
using NativeHandles;

internal partial class Module1
{
	internal static void ApplyScaledWidth130()
	{
		Module1.mml = GuiClr.Layout.ScaleX(130);
	}

	internal static void ApplyScaledWidth100()
	{
		Module1.mmv = GuiClr.Layout.ScaleX(100);
	}

	internal static void ApplyScaledWidth250()
	{
		Module1.mna = GuiClr.Layout.ScaleX(250);
	}
}
