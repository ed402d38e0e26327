using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using BraroRa.Controls.MessageBoxEx;


namespace Fennevia
{
}
