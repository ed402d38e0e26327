using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using reg;
using BraroRa.Controls.MessageBoxEx;


namespace Fennevia
{
}
