/*
 * Holds the print parameters shared between a print document and its callers, a base colour scheme
 * that stores a black-and-white flag, and a text style with a default font and colours.
 */
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    public class ParametryDrukuClass
    {
        public PrinterSettings ustawieniaDrukarki;
        public PageSettings ustawieniaStrony;
        public ColorSchematClassBase schematKolorow;
        /// <summary>
        /// Starts at -1, and BraroRaPrintDocument.OnBeginPrint resets it to 0 before each run.
        /// </summary>
        public int currentElementIndex = -1;
        public System.Drawing.Point multiPageView = new System.Drawing.Point(1, 1);

        /// <summary>
        /// The base returns false, so a document using these parameters stops after one page unless
        /// this is overridden.
        /// </summary>
        public virtual bool HasMoreElements()
        {
            return false;
        }
        /// <summary>
        /// The base returns null; an override supplies the document that renders these parameters.
        /// </summary>
        public virtual BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return null;
        }

    }

    public class ColorSchematClassBase
    {
	    protected bool _blackEndWhiteMode;
	    public ColorSchematClassBase(bool blackEndWhiteMode)
        {
		    _blackEndWhiteMode=blackEndWhiteMode;
	    }
	    protected virtual void setBlackEndWhiteMode(){}
	    public bool BlacAndWhiteMode{get{return _blackEndWhiteMode;}}
    }
    
    public class Styl
    {
        public System.Drawing.Font font = new System.Drawing.Font("Arial",10, System.Drawing.FontStyle.Regular);
        public System.Drawing.Color fontColor = System.Drawing.Color.Black;
        public System.Drawing.Color backgroundColor = System.Drawing.Color.White;
        public System.Drawing.Color borderColort = System.Drawing.Color.Black;
        /// <summary>
        /// Left at the enum default, StringAlignment.Near.
        /// </summary>
        public System.Drawing.StringAlignment  wyrownanie;
    }
}
