/*
 * These tests drive the real Form1 the way a user would, but they reach its private designer
 * fields and click handlers by reflection. Each test follows the same pattern: Picture writes a
 * temporary image, Answer arms a timer that will fill in and dismiss the next dialog, and Click
 * then calls a handler that blocks in that dialog until the timer answers it. After that, the
 * tests read the picture boxes, the log text box, the ratio label and the clipboard, and compare
 * them with values traced by hand. Answer must always be called before the Click that opens the
 * dialog, because Click does not return while the dialog is up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PIC2BYTES.Tests
{
    /// <summary>
    /// Each job of the window, through the real Form1. The handlers are private, so they are
    /// called by reflection; the dialogs they open are answered as a user would answer them.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Covers private and static members, so the designer's private control fields and event
        /// handlers can all be found.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// If no field has this name, GetField returns null and GetValue throws; a field of another
        /// type fails the cast.
        /// </summary>
        static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Any).GetValue(form);
        }

        /// <summary>
        /// The sender is null and the args are empty, so this only works for handlers that ignore
        /// both; any exception they throw comes back wrapped in TargetInvocationException.
        /// </summary>
        static void Click(Form1 form, string handler)
        {
            typeof(Form1).GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Depth-first and pre-order: each control is yielded before its descendants, which reaches
        /// buttons and boxes nested inside group boxes and dialog panels.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in All(control)) yield return child;
            }
        }

        // Under Mono a dialog is a form in Application.OpenForms while the handler waits for it.
        // A timer finds it, types the file name, if any, into its editable box and presses the
        // named button. The caption and, for a message box, its text are kept for the test.
        static List<string> Answer(string button, string fileName = null)
        {
            // The list is returned empty and filled later on the tick, so it can only be read
            // after the Click that shows the dialog has returned.
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so here it fires inside the modal
            // dialog's message loop while the handler is blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any open form that is not Form1 is taken to be the dialog; if none is up yet,
                // the tick does nothing and the next tick tries again.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1));
                if (dialog == null) return;
                // Stopped before pressing the button, so this timer can never act on a later
                // dialog as well.
                timer.Stop();
                seen.Add(dialog.Text);
                // Only a message box form has this private field; for file dialogs it is null and
                // only the caption is recorded.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", Any);
                if (text != null) seen.Add((string)text.GetValue(dialog));
                if (fileName != null)
                    All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = fileName;
                // The button is matched by its exact caption, such as "Open", "Save", "Cancel" or
                // "OK".
                All(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            return seen;
        }

        static string Picture(int width, int height, ImageFormat format, Action<Graphics> draw)
        {
            // A GUID name keeps runs apart; the extension comes from the format name, so Png gives
            // ".png". The file is left in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + format.ToString().ToLower());
            using (var picture = new Bitmap(width, height))
            {
                using (var graphics = Graphics.FromImage(picture))
                {
                    // Pixels the draw action does not touch stay white unless the action clears
                    // the canvas itself.
                    graphics.Clear(Color.White);
                    draw(graphics);
                }
                picture.Save(path, format);
            }
            return path;
        }

        /// <summary>
        /// The file dialog is answered with this path and the Open button.
        /// </summary>
        static Form1 Open(string path)
        {
            var form = new Form1();
            Answer("Open", path);
            Click(form, "openToolStripMenuItem_Click");
            return form;
        }

        static Form1 Run(int width, int height, Action<Graphics> draw)
        {
            // Every picture that is run is saved as PNG first, so Run always goes through the same
            // Open path.
            Form1 form = Open(Picture(width, height, ImageFormat.Png, draw));
            Click(form, "button_Run_Click");
            return form;
        }

        static Bitmap Shown(Form1 form, string pictureBox)
        {
            return (Bitmap)Get<PictureBox>(form, pictureBox).Image;
        }

        /// <summary>
        /// Alpha is ignored: only RGB 0,0,0 counts as black.
        /// </summary>
        static bool Black(Color color)
        {
            return color.R == 0 && color.G == 0 && color.B == 0;
        }

        static string Compressed(Form1 form)
        {
            string log = Get<TextBox>(form, "textBox_log").Text;
            // The result runs from the compressed declaration to the end of the log; if the
            // declaration is missing, IndexOf returns -1 and Substring throws.
            return log.Substring(log.IndexOf("uint8_t image_compressed[] = { "));
        }

        static void AssertRecreatedEqualsConverted(Form1 form)
        {
            // The loops use the converted size, so the recreated image must be at least that
            // large.
            Bitmap converted = Shown(form, "pictureBox_out"), recreated = Shown(form, "pictureBox_retest");
            for (int y = 0; y < converted.Height; y++)
                for (int x = 0; x < converted.Width; x++)
                    Assert.True(Black(converted.GetPixel(x, y)) == Black(recreated.GetPixel(x, y)), "pixel " + x + "," + y);
        }

        static string Copy(Form1 form, string handler)
        {
            Click(form, handler);
            return Clipboard.GetText();
        }

        // Column 1 has row 9 and row 15 black, column 2 row 8: in chunk row 1 they are bits 1
        // and 7 of one byte and bit 0 of the next. Row 16 of column 2 is bit 0 of chunk row 2.
        static Form1 RunSmallPicture()
        {
            // A 3 by 24 picture has 3 columns and 3 chunk rows, so 9 chunks. Rows 9 and 15 set
            // bits 1 and 7 of column 1 in chunk row 1, giving 2 + 128 = 130; row 8 of column 2
            // gives 1, and so does row 16 in chunk row 2.
            return Run(3, 24, g =>
            {
                g.FillRectangle(Brushes.Black, 1, 9, 1, 1);
                g.FillRectangle(Brushes.Black, 1, 15, 1, 1);
                g.FillRectangle(Brushes.Black, 2, 8, 1, 1);
                g.FillRectangle(Brushes.Black, 2, 16, 1, 1);
            });
        }

        /// <summary>
        /// Main is run through the assembly entry point, and Application.Run blocks, so the timer
        /// inspects the window and then closes it to let Run return.
        /// </summary>
        [Fact]
        public void Start_OpensTheMainWindow()
        {
            var seen = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // No dialog is open at this point, so the first open form is the main window.
                var form = (Form1)Application.OpenForms[0];
                seen.Add(form.Text + (form.Icon != null ? " with icon" : ""));
                foreach (ToolStripMenuItem item in form.MainMenuStrip.Items)
                    seen.Add(item.Text + ": " + string.Join(", ", item.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
                // Records each group box's caption together with the type of its first child.
                seen.AddRange(All(form).OfType<GroupBox>().Select(g => g.Text + " " + g.Controls[0].GetType().Name));
                seen.AddRange(All(form).OfType<Button>().Select(b => b.Text + (b.Enabled ? " enabled" : " disabled")));
                seen.Add(All(form).OfType<TextBox>().Single().Multiline ? "log" : "no log");
                form.Close();
            };
            timer.Start();
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);

            // Before any picture is opened, all four buttons are expected to be disabled.
            Assert.Equal(new[] {
                "BICTES with icon", "File: Open..., Save as bitmap Image...", "About: ",
                "Original Image PictureBoxWithInterpolationMode",
                "Converted to 1-bit PictureBoxWithInterpolationMode",
                "Recreated Image From Compressed Bytes PictureBoxWithInterpolationMode",
                "Copy Compressed C Array+Padding Struct disabled", "Copy Compressed C Array disabled",
                "Copy Uncompressed C Array disabled", "Run disabled", "log" }, seen);
        }

        [Fact]
        public void Open_ShowsThePictureAndItsDitheredConversion_AndCancelKeepsThem()
        {
            // The left half is transparent, the right half mid grey.
            string path = Picture(32, 16, ImageFormat.Png, g =>
            {
                // The transparent clear replaces the white background that Picture painted.
                g.Clear(Color.Transparent);
                g.FillRectangle(new SolidBrush(Color.FromArgb(128, 128, 128)), 16, 0, 16, 16);
            });
            Form1 form = Open(path);

            Bitmap original = Shown(form, "pictureBox1"), converted = Shown(form, "pictureBox_out");
            // The original is shown at full colour, so the grey survives unchanged.
            Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), original.GetPixel(20, 5).ToArgb());
            Assert.Equal(PixelFormat.Format1bppIndexed, converted.PixelFormat);
            int blackLeft = 0, blackRight = 0;
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 16; x++)
                {
                    if (Black(converted.GetPixel(x, y))) blackLeft++;
                    if (Black(converted.GetPixel(x + 16, y))) blackRight++;
                }
            // No pixel in the transparent half is expected to turn black.
            Assert.Equal(0, blackLeft);
            // Dithering mid grey should make about half of the 256 pixels black; 100 to 156 allows
            // roughly 39% to 61%.
            Assert.InRange(blackRight, 100, 156);
            Assert.True(Get<Button>(form, "button_Run").Enabled);

            // After Cancel, the same Bitmap instances must remain in both boxes.
            Answer("Cancel");
            Click(form, "openToolStripMenuItem_Click");
            Assert.Same(original, Shown(form, "pictureBox1"));
            Assert.Same(converted, Shown(form, "pictureBox_out"));
        }

        [Fact]
        public void Open_ConvertsABmp()
        {
            // A 16 by 10 rectangle at (5,3) covers x from 5 to 20 and y from 3 to 12 inclusive,
            // which the assertion below checks.
            Form1 form = Open(Picture(40, 20, ImageFormat.Bmp, g => g.FillRectangle(Brushes.Black, 5, 3, 16, 10)));

            Bitmap converted = Shown(form, "pictureBox_out");
            for (int y = 0; y < 20; y++)
                for (int x = 0; x < 40; x++)
                    Assert.Equal(x >= 5 && x <= 20 && y >= 3 && y <= 12, Black(converted.GetPixel(x, y)));
        }

        [Fact]
        public void SaveAsBitmap_WritesTheConvertedImageAsBmp()
        {
            Form1 form = Open(Picture(24, 10, ImageFormat.Png, g => g.FillEllipse(Brushes.Black, 2, 1, 18, 8)));
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            Answer("Save", path);
            Click(form, "saveAsBitmapImageToolStripMenuItem_Click");

            // Every BMP file starts with the ASCII bytes "BM".
            Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 2));
            Bitmap converted = Shown(form, "pictureBox_out");
            using (var saved = new Bitmap(path))
                for (int y = 0; y < 10; y++)
                    for (int x = 0; x < 24; x++)
                        Assert.Equal(Black(converted.GetPixel(x, y)), Black(saved.GetPixel(x, y)));
        }

        [Fact]
        public void Run_LogsBothArraysAndCounts_AndRecreatesTheImage()
        {
            // At 40 by 20 there are 3 chunk rows, so 40 × 3 = 120 chunks. Black rows 3 to 12 touch
            // chunk rows 0 and 1 in columns 5 to 20, which gives 16 × 2 = 32 in-between chunks and
            // 88 white ones. Column 5's first chunk has rows 3 to 7 set, which is 248.
            Form1 form = Run(40, 20, g => g.FillRectangle(Brushes.Black, 5, 3, 16, 10));

            string log = Get<TextBox>(form, "textBox_log").Text;
            Assert.StartsWith("uint8_t image_uncompressed[] = { 0, 0, 0, 0, 0, 248, ", log);
            Assert.Contains("} ;\r\nUncompressed Bytes are:120\r\n", log);
            Assert.Contains("Fully White Chunks are : 88\r\nFully Black Chunks are : 0\r\nIn Between Chunks are : 32\r\n", log);
            Assert.Contains("Inverted: 0\r\nx left coordinate: 5\r\ny up coordinate: 0\r\nx right coordinate: 20\r\n" +
                "y down coordinate: 1\r\nwidth: 16\r\nHeight:2\r\nOffset from start in chunks: 0\r\n", log);
            Assert.Contains("Compressed Bytes Count: ", log);
            Assert.EndsWith("};", Compressed(form));
            AssertRecreatedEqualsConverted(form);
            Assert.StartsWith("Compression Ratio is ( Compressed Bytes / Uncompressd Bytes ): %", Get<Label>(form, "label_compression_ratio").Text);
            Assert.True(Get<Button>(form, "copy_uncompressed").Enabled);
            Assert.True(Get<Button>(form, "button_copy_compressed").Enabled);
            Assert.True(Get<Button>(form, "button_copy_padding").Enabled);

            // A blank picture has no chunk to draw: one empty record, and a blank recreated image.
            form = Run(40, 20, g => { });
            Assert.Equal("uint8_t image_compressed[] = { 0, 1, 1, 0, 0, 0};", Compressed(form));
            AssertRecreatedEqualsConverted(form);
        }

        [Fact]
        public void CopyUncompressed_PacksEachColumnOfEightRowsIntoOneByte_TopRowInBit0()
        {
            Assert.Equal("uint8_t image_uncompressed[] = { 0, 0, 0, 0, 130, 1, 0, 0, 1} ;", Copy(RunSmallPicture(), "copy_uncompressed_Click"));
        }

        [Fact]
        public void CopyCompressed_PutsTheCompressedArrayOnTheClipboard()
        {
            Assert.Equal("uint8_t compressed_image[] = { 0, 2, 2, 0, 2, 1, 130, 1, 1, 0, 1 };", Copy(RunSmallPicture(), "button_copy_compressed_Click"));
        }

        [Fact]
        public void CopyPadding_AddsTheLeftColumnAndTopChunkRow()
        {
            Assert.Equal("uint8_t compressed_image[] = { 0, 2, 2, 0, 2, 1, 130, 1, 1, 0, 1 };\r\n" +
                "uint16_t compressed_image_x_left_coordinate = 1;\r\n" +
                "uint16_t compressed_image_y_up_coordinate = 1;", Copy(RunSmallPicture(), "button_copy_padding_Click"));
        }

        [Fact]
        public void About_ShowsTheCopyright_AndOkClosesIt()
        {
            // The timer records the caption first and the message text second.
            List<string> seen = Answer("OK");
            Click(new Form1(), "aboutToolStripMenuItem_Click");

            Assert.Equal("About", seen[0]);
            Assert.StartsWith("Copyright (c) 2018 Dana Whitlow\r\n", seen[1]);
            // After OK, no dialog may still be open.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => !(f is Form1));
        }

        [Fact]
        public void Run_EncodesAMostlyBlackPictureInverted()
        {
            // Here the compressed array is expected to lead with 1, whereas the mostly white
            // pictures above log "Inverted: 0" and lead with 0.
            Form1 form = Run(24, 16, g =>
            {
                g.Clear(Color.Black);
                g.FillRectangle(Brushes.White, 3, 2, 5, 9);
            });

            Assert.StartsWith("uint8_t image_compressed[] = { 1, ", Compressed(form));
            AssertRecreatedEqualsConverted(form);
        }

        [Fact]
        public void Run_WritesCountsOf255OrMoreAsFfHighLow()
        {
            // 300 literal chunks, then a skip of 299, then one more literal.
            Form1 form = Run(600, 8, g =>
            {
                g.FillRectangle(Brushes.Black, 0, 0, 300, 1);
                g.FillRectangle(Brushes.Black, 599, 0, 1, 1);
            });

            string compressed = Compressed(form);
            Assert.StartsWith("uint8_t image_compressed[] = { 0, 600, 1, 0, 255, 1, 44, 255, 1, 43, 1, ", compressed);
            Assert.EndsWith(", 1, 1, 0, 1};", compressed);
            AssertRecreatedEqualsConverted(form);
        }

        [Fact]
        public void Run_CountsASkipAcrossRowsOnlyInsideTheBoundingBox()
        {
            // The box is columns 5 to 9 of 20; the skip from (6,0) to (8,2) crosses two rows and
            // holds 4 + 5 + 4 chunks of the box.
            Form1 form = Run(20, 24, g =>
            {
                g.FillRectangle(Brushes.Black, 5, 0, 1, 1);
                g.FillRectangle(Brushes.Black, 9, 16, 1, 1);
            });

            // The skip count of 13 counts only chunks inside the box; the 15 columns outside it on
            // each row are not included.
            Assert.Equal("uint8_t image_compressed[] = { 0, 5, 3, 0, 1, 13, 1, 1, 0, 1};", Compressed(form));
            AssertRecreatedEqualsConverted(form);
        }
    }
}
