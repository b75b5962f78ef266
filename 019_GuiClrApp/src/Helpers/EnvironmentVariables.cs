/*
 * Reads a process environment variable behind IEnvironmentVariables; an undefined key yields null.
 */
using System;

namespace GuiClr.App.Helpers
{
    public class EnvironmentVariables : IEnvironmentVariables
    {
        public string GetVariable(string variableKey)
        {
            return Environment.GetEnvironmentVariable(variableKey);
        }
    }
}
