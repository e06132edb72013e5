/*
 * Keeps error texts for two languages in parallel arrays of 100 slots and returns the text for a
 * number in the language chosen at construction. The constructor allocates both arrays, fills them
 * with empty strings, and then writes the defined messages. Those are numbers 0 to 8, and each
 * number means the same message in both languages.
 */
using System;

namespace ALRATO.IA
{
    public class ExceptionMessages
    {
        FSLanguage Language;
        private string[] Message_UK;
        private string[] Message_DE;
        /// <summary>
        /// Size of both message arrays; valid error numbers are 0 to count-1, and any other number
        /// makes ExceptionMessage throw IndexOutOfRangeException.
        /// </summary>
        private int count = 100;

        #region Exceptions

        public ExceptionMessages(FSLanguage Language)
        {
            this.Language = Language;
            Message_UK = new string[count];
            Message_DE = new string[count];
            // InitStrings has to run before the Define methods, or it would overwrite their texts;
            // it makes numbers without a message return an empty string instead of null.
            InitStrings();

            DefineMessages_UK();
            DefineMessages_DE();
        }


        private void DefineMessages_UK()
        {
            Message_UK[0] = "Modulo 2 of the width of the image you like to reduce is not zero!";
            Message_UK[1] = "Modulo 2 of the height of the image you like to reduce is not zero!";

            Message_UK[2] = "Mosaic image missing. Image position [X,Y] = ";
            Message_UK[3] = "Wrong Image format. Image Format is not 8Bit! ";

            Message_UK[4] = "FFT impossible. We need to have an image size in width and heigth as power of 2. ";
            Message_UK[5] = "The count of Bits are our of range. ";
            Message_UK[6] = "Slice image missing. Image position [Z] = ";
            Message_UK[7] = "Slice image missing. Image position [Z] = 0";

            Message_UK[8] = "The image must be an 8Bit image!";
        }
        private void DefineMessages_DE()
        {
            Message_DE[0] = "Modulo 2 der Breite des Bildes welches Sie verkleinern möchten ist nicht null!";
            Message_DE[1] = "Modulo 2 der Höhe des Bildes welches Sie verkleinern möchten ist nicht null!";

            Message_DE[2] = "Mosaic Bild nicht vorhanden. Bild Position [X,Y] = ";
            Message_DE[3] = "Falsches Bildformat. Es handelt sich nicht um ein 8Bit Bild! ";

            Message_DE[4] = "FFT unmöglich. Wir brauchen ein Bild mit einer Höhe und Breite die 2 hoch n entsprechen. ";
            Message_DE[5] = "Die Anzahl der Bits sind außerhalb des Definitionsbereiches. ";
            Message_DE[6] = "Schnitt Bild nicht vorhanden. Bild Position [Z] = ";
            Message_DE[7] = "Schnitt Bild nicht vorhanden. Bild Position [Z] = 0";

            Message_DE[8] = "Das Bild mus ein 8Bit Bild sein!";
        }

        /// <summary>
        /// Any language other than UK or DE falls back to the English texts.
        /// </summary>
        public String ExceptionMessage(int ErrorNumber)
        {
            if (Language == FSLanguage.UK)
                return Message_UK[ErrorNumber];
            if (Language == FSLanguage.DE)
                return Message_DE[ErrorNumber];
            return Message_UK[ErrorNumber];
        }

        private void InitStrings()
        {
            for (int i = 0; i < count; i++)
            {
                Message_UK[i] = "";
                Message_DE[i] = "";
            }
        }
        #endregion Exceptions
    }
}
