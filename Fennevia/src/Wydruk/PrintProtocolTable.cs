/*
 * Drives the measurement-table section of the printout across every room in the print settings,
 * one PrintPomieszczenie at a time, keeping its state in static fields. The Landscape getter
 * creates the next room when none is active, so it must be read before each PrintPage call.
 * PrintPage then prints the page header, the section heading when due, the room header and as much
 * of the room as fits. Reset rewinds the room index and the heading flag before a new run.
 */
using System;
using System.Linq;

using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Wydruk.WzorceTabel;
using System.Drawing;
using System.Windows.Forms;
using Importer;


namespace Fennevia.Wydruk
{
    public class PrintProtocolTable
    {
        static Font czcionkaSmall2 = new Font("Arial", 6);
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Color HeaderTextColor = Color.Black;

        static bool firstHeaderPrinted = false;
        static PrintPomieszczenie pomieszczenie = null;
        static int pomieszczenieIndex=-1;

        public static bool Landscape
        {
            get
            {
                if (pomieszczenie == null)
                {
                    // Moving to a new room here also resets printZalacznikiZNormy, once per room.
                    pomieszczenieIndex++;
                    if (pomieszczenieIndex < ((Foton2ParametryDrukuClass)parametry).protokoly.Count)
                    {
                        pomieszczenie = new PrintPomieszczenie(((Foton2ParametryDrukuClass)parametry).protokoly.GetPomieszczenie(pomieszczenieIndex));
                        printZalacznikiZNormy.Reset();
                    }
                }
                if (pomieszczenie == null) return false;
                return pomieszczenie.Landscape;
            }
        }

        public static void Reset()
        {
            firstHeaderPrinted = false;
            pomieszczenieIndex = -1;
        }
        public static void PrintPage(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();
            while (true)
            {

                if (!firstHeaderPrinted)
                {
                    //naglowek
                    PrintTextParameter header = new PrintTextParameter();
                    header.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header1.font;
                    header.format.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header1.wyrownanie;
                    header.format.LineAlignment = StringAlignment.Center;
                    header.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header1.fontColor; 
                    header.text = Program.interfaceLang.ReadString("Print", "testValueTable", "testValueTable");

                    CursorY = PrintText(obszarZadruku.X, CursorY, header, BorderTyp.Normal,((Foton2ParametryDrukuClass)parametry).style.Header1.backgroundColor);
                    firstHeaderPrinted = true;
                    CursorY += 10;
                }


                // Landscape created no room, meaning all rooms are printed.
                if (pomieszczenie == null)
                {
                    end = true;
                    return;
                }

                pomieszczenie.PrintHeader();

		if (pomieszczenie.Print())
                {
                    pomieszczenie = null;
                    // The section ends after the last room; for example, with three rooms,
                    // finishing index 2 gives 3 >= 3 and end becomes true.
                    end = (pomieszczenieIndex + 1) >= ((Foton2ParametryDrukuClass)parametry).protokoly.Count;
                }
                else
                {
                    end = false;
                }
                // Another room starts on the same page only when pageDivider exceeds 1, at least
                // 100 units remain and the next room's orientation matches. Reading Landscape in
                // that check creates that room, and clearing firstHeaderPrinted makes the loop
                // print the section heading again above it.
                if (((Foton2ParametryDrukuClass)parametry).pageDivider > 1 && CursorY < obszarZadruku.Bottom - 100 && end == false && pomieszczenie == null && kartka.PageSettings.Landscape == Landscape)
                {
                    firstHeaderPrinted = false;
                }
                else
                    break;
            }
        }
       
    }
}
