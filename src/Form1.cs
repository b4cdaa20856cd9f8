/*
 * Dithers a picture to black and white and turns it into C byte arrays, where each byte holds 8
 * vertically stacked pixels: one plain array, and one run-length array cropped to the part that
 * differs from the background. Opening a file dithers the image, shows both versions and fills the
 * bit grid. Run, enabled only after that, packs the grid into column bytes, finds the bounding box
 * of non-background bytes, encodes it as records of literal and skip counts, logs both arrays and
 * calls retest, which decodes the compressed list back into a bitmap. The copy buttons, enabled by
 * Run, put the arrays on the clipboard. All steps share the static bitmap fields and the
 * Compressed_Image struct, so Open must come before Run and Run before any copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PIC2BYTES
{
    
    public partial class Form1 : Form
    {
        /// <summary>
        /// Result of one Run: the bounding box in chunk units (x in pixel columns, y in 8-pixel
        /// chunk rows), the background choice, and the encoded list that begins with the four-value
        /// header.
        /// </summary>
        public struct _Compressed_Image
        {
            /// <summary>
            /// 1 when the background is black (chunk value 255), 0 when it is white (chunk value
            /// 0); retest reads this back to pick the fill colour.
            /// </summary>
            public int inverted;
            public int x_left_coordinate;
            public int y_up_coordinate;
            public int x_right_coordinate;
            public int y_down_coordinate;
            public int width;
            public int height;
            /// <summary>
            /// Column distance from x_left_coordinate to the first non-background chunk in the top
            /// row of the box. The decoder adds it back to find where the first literal goes.
            /// </summary>
            public int offset_from_start_in_chuncks;
            public List<int> data;
            /// <summary>
            /// Width and height here are recomputed from the coordinates, so they match the stored
            /// fields only after Run has set both.
            /// </summary>
            public override String ToString()
            {
                return ("Inverted: " + inverted.ToString() + "\r\n" +
                "x left coordinate: " + x_left_coordinate.ToString() + "\r\n" +
                "y up coordinate: " + y_up_coordinate.ToString() + "\r\n" +
                "x right coordinate: " + x_right_coordinate.ToString() + "\r\n" +
                "y down coordinate: " + y_down_coordinate.ToString() + "\r\n" +
                "width: " + (x_right_coordinate - x_left_coordinate + 1).ToString() + "\r\n" +
                "Height:" + (y_down_coordinate - y_up_coordinate + 1).ToString() + "\r\n" +
                "Offset from start in chunks: " + offset_from_start_in_chuncks.ToString() + "\r\n"
                );
            }
            /// <summary>
            /// Resets every field; the data list is emptied in place rather than replaced, and a
            /// null list is skipped.
            /// </summary>
            public void clear()
            {
                inverted = 0;
                x_left_coordinate = 0;
                y_up_coordinate = 0;
                x_right_coordinate = 0;
                y_down_coordinate = 0;
                width = 0;
                height = 0;
                offset_from_start_in_chuncks = 0;
                if (data != null)
                    data.Clear();
            }
        }
        /// <summary>
        /// These statics are shared by the handlers: Open fills the bitmaps and sizes, Run fills
        /// the chunk sizes and the plain array text.
        /// </summary>
        public static string file_opened;
        static Bitmap bmp;
        static Bitmap image_in;
        static int bmp_width;
        static int bmp_height;
        /// <summary>
        /// Equals the pixel width, because a chunk is one pixel wide and 8 pixels tall.
        /// </summary>
        static int bmp_width_in_chunk;
        /// <summary>
        /// Rows of 8-pixel chunks, rounded up: a 20-pixel-high image gives 3.
        /// </summary>
        static int bmp_height_in_chunk;
        static string out_uncompressed;
        _Compressed_Image Compressed_Image;
        /// <summary>
        /// Pixel grid indexed [x, y]: 1 for black, 0 for white. Its height is rounded up to a
        /// multiple of 8, and the extra rows stay 0.
        /// </summary>
        int[,] bmp_1bit;
        /// <summary>
        /// Chunk bytes in row-major order (x first, then chunk row). This is the order used by the
        /// plain array and by the compressor's linear pointer.
        /// </summary>
        int[] bmp_8x1bit_in_line;
        /// <summary>
        /// The same bytes indexed [x, chunk row], used by the four bounding-box scans.
        /// </summary>
        int[,] bmp_8x1bit_2d;
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the source onto a white canvas, so transparent areas count as white, then converts
        /// it to 1 bit per pixel with Floyd–Steinberg error diffusion. Grey levels are scaled into
        /// errors of -32..32 with a threshold of 0; each pixel's remaining error is spread to its
        /// right neighbour and to the three pixels below it. Bits that are set use palette index 1
        /// (white). Unset bits stay index 0 (black).
        /// </summary>
        public static Bitmap ConvertTo1Bit(Bitmap source)
        {
            //converting image to 1 bit image using floyd–Steinberg algorithm
            using (Bitmap input = new Bitmap(source.Width, source.Height))
            {
                // A source with no resolution (0, as Mono reports for BMP files) keeps the new
                // bitmap's own.
                if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                    input.SetResolution(source.HorizontalResolution,source.VerticalResolution);
                using (var graphics = Graphics.FromImage(input))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawImageUnscaled(source, 0, 0);
                }

                // Bit masks for 1bpp rows, most significant bit first: pixel x lives in byte x/8,
                // mask bitPatterns[x%8].
                byte[] bitPatterns = { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
                Bitmap bitmapMonochrome = new Bitmap(input.Width, input.Height, PixelFormat.Format1bppIndexed);
                // Holds each pixel's grey value minus 0.5, times 64, so black is -32, white is +32
                // and mid-grey is 0. Diffused error is added here before each pixel is
                // thresholded.
                sbyte[,] errors = new sbyte[input.Width, input.Height];

                // Locking as 24bppRgb gives 3 bytes per pixel in blue, green, red order, which is
                // why index x*3+2 is read as red below.
                BitmapData bmpSourceData = input.LockBits(
                   new Rectangle(0, 0, input.Width, input.Height),
                   ImageLockMode.ReadOnly,
                   PixelFormat.Format24bppRgb);
                try
                {
                    IntPtr scanLineSource = bmpSourceData.Scan0;
                    var pixelBuffer = new byte[bmpSourceData.Stride];
                    for (int y = 0; y < bmpSourceData.Height; ++y)
                    {
                        Marshal.Copy(scanLineSource, pixelBuffer, 0, pixelBuffer.Length);
                        for (int x = 0; x < input.Width; ++x)
                        {
                            // Example: a grey pixel of 128,128,128 gives a level of 0.502, times
                            // 64 is 0.125, which truncates to 0. It is not above 0, so it becomes
                            // black.
                            errors[x, y] = (sbyte)(64.0 * (GetGreyLevel((pixelBuffer[x * 3 + 2]), (pixelBuffer[x * 3 + 1]), (pixelBuffer[x * 3])) - 0.5));
                        }
                        // Rows are Stride bytes apart, which can be more than Width*3 because of
                        // row padding.
                        scanLineSource += bmpSourceData.Stride;
                    }
                }
                finally
                {
                    input.UnlockBits(bmpSourceData);
                }

                BitmapData bmpMonochromeData = bitmapMonochrome.LockBits(
                   new Rectangle(0, 0, bitmapMonochrome.Width, bitmapMonochrome.Height),
                   ImageLockMode.WriteOnly,
                   PixelFormat.Format1bppIndexed);

                try
                {
                    IntPtr scanLineMonochrome = bmpMonochromeData.Scan0;
                    for (int y = 0; y < bmpMonochromeData.Height; ++y)
                    {
                        // A fresh zeroed row for each line, so every bit not set below stays
                        // black.
                        var scanLine = new byte[bmpMonochromeData.Stride];
                        for (int x = 0; x < input.Width; ++x)
                        {
                            bool newPixel = errors[x, y] > 0;
                            if (newPixel)
                                scanLine[x / 8] |= bitPatterns[x % 8];
                            // Subtracts the level that was output (+32 or -32). For the grey pixel
                            // above, 0 - (-32) = 32, so the right neighbour then gets 7*32/16 =
                            // 14.
                            sbyte error = (sbyte)(errors[x, y] - (newPixel ? 32 : -32));

                            // Edge checks keep the diffusion inside the array: there is no right
                            // neighbour on the last column, no row below on the last line, and no
                            // lower-left pixel on the first column.
                            if (x <= input.Width - 2)
                                errors[x + 1, y] += (sbyte)((7 * error) / 16);
                            if (y <= input.Height - 2)
                            {
                                if (x > 0)
                                    errors[x - 1, y + 1] += (sbyte)((3 * error) / 16);
                                errors[x, y + 1] += (sbyte)((5 * error) / 16);
                                if (x <= input.Width - 2)
                                    errors[x + 1, y + 1] += (sbyte)((1 * error) / 16);
                            }
                        }
                        Marshal.Copy(scanLine, 0, scanLineMonochrome, bmpMonochromeData.Stride);
                        scanLineMonochrome += bmpMonochromeData.Stride;
                    }
                }
                finally
                {
                    bitmapMonochrome.UnlockBits(bmpMonochromeData);
                }
                // Only the temporary canvas is disposed by the using block; the caller owns the
                // returned bitmap.
                return bitmapMonochrome;
            }
        }
        public static double GetGreyLevel(Byte r, Byte g, Byte b)
        {
            // Luma weights that sum to 1, so the result runs from 0 for black to 1 for white.
            return ((r * 0.299) + (g * 0.587) + (b * 0.114)) / 255;
        }
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image Files(*.BMP;*.JPG;*.PNG)|*.BMP;*.JPG;*.PNG";
           
            if (dlg.ShowDialog() != DialogResult.OK) return;
            button_Run.Enabled = true;
            file_opened = dlg.FileName;
            // The loaded image and the dithered copy become the picture boxes' images. The
            // previous ones are disposed through the boxes, so bmp and image_in always refer to
            // what is on screen.
            image_in = new Bitmap(file_opened, true);
            bmp = ConvertTo1Bit(image_in);
            if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
            pictureBox1.Image = image_in;
            pictureBox1.Dock = DockStyle.Fill;
            if (pictureBox_out.Image != null) pictureBox_out.Image.Dispose();
            pictureBox_out.Image = bmp;
            pictureBox_out.Dock = DockStyle.Fill;
            //padding bmp_height to a multiple of 8 to convert each 8-pixel column into 1 byte
            this.bmp_1bit = new int[bmp.Width, (int)(Math.Ceiling((double)bmp.Height / 8) * 8)];
            bmp_height = bmp.Height;
            bmp_width = bmp.Width;
            for (int y = 0; y < bmp_height; y++)
            {
                for (int x = 0; x < bmp_width; x++)
                {

                    if (bmp.GetPixel(x, y).G > 0) { this.bmp_1bit[x, y] = 0; }
                    else { this.bmp_1bit[x, y] = 1; }

                }
            }
        }
        private void saveAsBitmapImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
                bmp.Save(dlg.FileName, ImageFormat.Bmp);
        }

        private void button_Run_Click(object sender, EventArgs e)
        {
            // Everything is rebuilt from bmp_1bit, so Run can be pressed again on the same image.
            this.Compressed_Image.clear();
            textBox_log.Text = "";

            bmp_width_in_chunk = bmp_width;
            bmp_height_in_chunk = (int)Math.Ceiling((double)bmp_height / 8);
            bmp_8x1bit_in_line = new int[bmp_height_in_chunk * bmp_width_in_chunk];
            bmp_8x1bit_2d = new int[bmp_width_in_chunk, bmp_height_in_chunk];
            //-------------------------------------------------------convert to 8 bits
            for (int counter = 0; counter < (bmp_width_in_chunk * bmp_height_in_chunk); counter++)
            {
                int cmbd_monochrome_color = 0;
                for (int j = 0; j < 8; j++)
                {
                    // Bit j takes pixel row chunk_row*8+j, so the top pixel of the chunk is bit 0.
                    // Example: only the top pixel black gives 1, only the bottom one gives 128,
                    // all eight black give 255.
                    cmbd_monochrome_color = cmbd_monochrome_color + (bmp_1bit[(counter % bmp_width_in_chunk), (counter / bmp_width_in_chunk) * 8 + j] << j);
                }
                bmp_8x1bit_in_line[counter] = cmbd_monochrome_color;
            }
            //wrap bmp_8x1bit in 2d array again
            for (int counter = 0; counter < bmp_width_in_chunk * bmp_height_in_chunk; counter++)
            {
                bmp_8x1bit_2d[(counter % bmp_width_in_chunk), counter / bmp_width_in_chunk] = bmp_8x1bit_in_line[counter];
            }
            //--------------------------------------------make C array out of the 1 bit byte array

            out_uncompressed = "uint8_t image_uncompressed[] = { ";
            foreach (int x in bmp_8x1bit_in_line) out_uncompressed = out_uncompressed + x.ToString() + ", ";
            // Drops the trailing ", " left after the last value.
            out_uncompressed = (out_uncompressed.Remove(out_uncompressed.Length - 2));
            out_uncompressed = out_uncompressed + "} ;";
            copy_uncompressed.Enabled = true;
            textBox_log.AppendText(out_uncompressed + "\r\nUncompressed Bytes are:" + bmp_8x1bit_in_line.Length + "\r\n\r\n");

            //compress

            int nWhite = 0, nBlack = 0, nInB = 0, background_chunk;
            // Counts chunks that are all white (0), all black (255) or mixed; the larger of the
            // first two decides the background.
            foreach (int x in bmp_8x1bit_in_line)
            {
                if (x == 0) nWhite++;
                if (x > 0 && x < 255) nInB++;
                if (x == 255) nBlack++;
            }
            textBox_log.AppendText("Fully White Chunks are : " + nWhite + "\r\n" +
                "Fully Black Chunks are : " + nBlack + "\r\n" +
                "In Between Chunks are : " + nInB + "\r\n");
            // A tie keeps white as the background.
            if (nWhite < nBlack)
            {
                this.Compressed_Image.inverted = 1;
                background_chunk = 0xff; //it is 255 for byte but this converts to int in confitions like x<background_chunk
            }
            else
            {
                this.Compressed_Image.inverted = 0;
                background_chunk = 0x00;
            }

            // The four scans below find the bounding box of non-background chunks. If every chunk
            // is background, none of them matches and the coordinates keep the zeros set by
            // clear().
            int x_ptr = 0, y_ptr = 0, literal_count = 0;
            do
            {
                // Row-major scan from the top: the first hit gives the top chunk row and, for now,
                // its x.
                if (bmp_8x1bit_2d[x_ptr, y_ptr] != background_chunk)
                {
                    this.Compressed_Image.y_up_coordinate = y_ptr;
                    this.Compressed_Image.offset_from_start_in_chuncks = x_ptr;
                    break;
                }
                x_ptr++;
                if (x_ptr == bmp_width_in_chunk)
                {
                    x_ptr = 0;
                    y_ptr++;
                }
            } while ((y_ptr * (bmp_width_in_chunk) + x_ptr) < (bmp_width_in_chunk * bmp_height_in_chunk));
            x_ptr = 0;
            y_ptr = bmp_height_in_chunk - 1;
            // Scans from the bottom row upward, each row left to right; the first hit is the
            // bottom chunk row.
            do
            {

                if (bmp_8x1bit_2d[x_ptr, y_ptr] != background_chunk)
                {
                    this.Compressed_Image.y_down_coordinate = y_ptr;
                    break;
                }
                x_ptr += 1;
                if (x_ptr == bmp_width_in_chunk)
                {
                    x_ptr = 0;
                    y_ptr -= 1;
                }
            } while ((y_ptr * (bmp_width_in_chunk) + x_ptr) >= 0);
            x_ptr = 0;
            y_ptr = 0;
            do
            {

                // Column-major scan from the left: the first hit is the leftmost column.
                if (bmp_8x1bit_2d[x_ptr, y_ptr] != background_chunk)
                {
                    this.Compressed_Image.x_left_coordinate = x_ptr;
                    // Turns the stored x of the first hit into its distance from the left edge.
                    // Example: a first hit at x 5 with the left edge at 3 gives an offset of 2.
                    this.Compressed_Image.offset_from_start_in_chuncks -= x_ptr;
                    break;
                }
                y_ptr += 1;
                if (y_ptr == bmp_height_in_chunk)
                {
                    y_ptr = 0;
                    x_ptr += 1;
                }
            } while ((x_ptr * (bmp_height_in_chunk) + y_ptr) < (bmp_width_in_chunk * bmp_height_in_chunk));
            x_ptr = bmp_width_in_chunk - 1;
            y_ptr = bmp_height_in_chunk - 1;
            // Scans columns from the right, each column bottom to top; the first hit is the
            // rightmost column.
            do
            {

                if (bmp_8x1bit_2d[x_ptr, y_ptr] != background_chunk)
                {
                    this.Compressed_Image.x_right_coordinate = x_ptr;
                    break;
                }
                y_ptr -= 1;
                if (y_ptr < 0)
                {
                    y_ptr = bmp_height_in_chunk - 1;
                    x_ptr -= 1;
                }
            } while ((x_ptr * (bmp_height_in_chunk) + y_ptr) >= 0);
            this.Compressed_Image.data = new List<int>();

            literal_count = 0;
            x_ptr = 0;
            int last_in_array = bmp_width_in_chunk * bmp_height_in_chunk;
            // Linear index of the first non-background chunk. Example: width 10, left edge 3,
            // offset 2, top row 2 gives 3 + 2 + 20 = 25.
            x_ptr = this.Compressed_Image.x_left_coordinate + this.Compressed_Image.offset_from_start_in_chuncks + this.Compressed_Image.y_up_coordinate * bmp_width_in_chunk;

            int skip_count = 0;
            this.Compressed_Image.width = this.Compressed_Image.x_right_coordinate - this.Compressed_Image.x_left_coordinate + 1;
            this.Compressed_Image.height = this.Compressed_Image.y_down_coordinate - this.Compressed_Image.y_up_coordinate + 1;
            // Each pass emits one record: a run of literal chunks followed by a count of in-box
            // background chunks to skip. Every record starts on a non-background chunk, because a
            // record ends only at the array's end or just before the next literal.
            do
            {
                int last_literal_ptr = x_ptr;
                literal_count = 0;
                skip_count = 0;
                for (; ; )
                {
                    if (bmp_8x1bit_in_line[x_ptr] != background_chunk)
                    {
                        this.Compressed_Image.data.Add(bmp_8x1bit_in_line[x_ptr]);
                        literal_count++;
                        last_literal_ptr = x_ptr;
                    }
                    else
                        skip_count++;
                    x_ptr++;
                    if (x_ptr < last_in_array)
                    {

                        // Keeps going while the next chunk is background, or while no background
                        // has been counted since the last literal.
                        if (bmp_8x1bit_in_line[x_ptr] == background_chunk || skip_count <= 0) continue;
                        else
                        {
                            // Removes the chunks outside the box that were passed while wrapping
                            // rows. Example: width 10 and box width 4, last literal at index 26
                            // (row 2), next literal at 33 (row 3): the 6 skipped chunks minus 6*1
                            // gives 0, so both literals stay in one record.
                            skip_count = skip_count - (bmp_width_in_chunk - this.Compressed_Image.width) * (x_ptr / bmp_width_in_chunk - last_literal_ptr / bmp_width_in_chunk);
                        }
                    }
                    else
                    {
                        // The last record always has a skip count of 0; retest uses that to stop.
                        skip_count = 0;
                        break;
                    }

                    // A skip count that is still non-zero means real background lies inside the
                    // box, so the record ends here and x_ptr stays on the next literal.
                    if (skip_count != 0 || bmp_8x1bit_in_line[x_ptr] == background_chunk) break;
                }

                // The counts go in front of the literals just added. Inserting twice at
                // Count - literal_count puts the literal count first and the skip count after it.
                // Counts of 255 or more use three values: 0xff, the high byte, then the low byte. A
                // count of exactly 255 also uses that form, so 0xff is never a plain count.
                if (literal_count < 255)
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), literal_count);
                else
                {
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), 0xff);
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), literal_count / 256);
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), literal_count %256);
                }

                if (skip_count < 255)
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), skip_count);
                else
                {
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), 0xff);
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), skip_count / 256);
                    this.Compressed_Image.data.Insert((this.Compressed_Image.data.Count - literal_count), skip_count % 256);
                }
            } while (x_ptr < last_in_array);
            // Inserted at the front in reverse, so the header reads: inverted, width, height,
            // offset.
            this.Compressed_Image.data.Insert(0, this.Compressed_Image.offset_from_start_in_chuncks);
            this.Compressed_Image.data.Insert(0, this.Compressed_Image.height);
            this.Compressed_Image.data.Insert(0, this.Compressed_Image.width);
            this.Compressed_Image.data.Insert(0, this.Compressed_Image.inverted);
            textBox_log.AppendText(this.Compressed_Image.ToString());
            string out_compressed = "uint8_t image_compressed[] = { ";
            foreach (int x in this.Compressed_Image.data) out_compressed = out_compressed + x.ToString() + ", ";
            out_compressed = out_compressed.Remove(out_compressed.Length - 2);
            out_compressed = out_compressed + "};";
            textBox_log.AppendText("Compressed Bytes Count: " + this.Compressed_Image.data.Count + "\r\n" + out_compressed);
            textBox_log.Refresh();

            // Decodes the list that was just built and shows the result next to the dithered
            // image.
            retest();
            button_copy_compressed.Enabled = true;
            button_copy_padding.Enabled = true;

        }

        private void copy_uncompressed_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(out_uncompressed);
        }

        /// <summary>
        /// Builds the same text as the log's compressed array, but with a different array name.
        /// </summary>
        private void button_copy_compressed_Click(object sender, EventArgs e)
        {
            string out_compressed = "uint8_t compressed_image[] = { ";
            foreach (int x in this.Compressed_Image.data) out_compressed = out_compressed + x.ToString() + ", ";
            out_compressed = (out_compressed.Remove(out_compressed.Length - 2));
            out_compressed = out_compressed + " };";
            Clipboard.SetText(out_compressed);
        }
        /// <summary>
        /// Decodes Compressed_Image.data into a new bitmap the size of the padded image. It fills
        /// the background, then walks the records and places literals row by row inside the box.
        /// Position is a linear chunk index, and line_end is one past the box's right edge in the
        /// current chunk row.
        /// </summary>
        private void retest()
        {
            List<int> data = this.Compressed_Image.data;
            int x_left = this.Compressed_Image.x_left_coordinate;
            int y_up = this.Compressed_Image.y_up_coordinate;
            int x_i = 0, y_i=0;
            int counter = 0;
            int offset;
            int box_width;
            int position;
            int line_start = 0;
            int literals_drawn = 0;
            Color color_background;

            // Header values are read in the order Run inserted them.
            if (data[counter++] == 1) 
            { 
                color_background = Color.Black; 
            }
            else
            { 
                color_background = Color.White; 
            }
            box_width = data[counter++];
            // The height entry is stepped over: the decoder stops on a zero skip count instead.
            counter++;
            offset = data[counter++];
            if (pictureBox_retest.Image != null) pictureBox_retest.Image.Dispose();
            pictureBox_retest.Image = new Bitmap(bmp_width, (int)Math.Ceiling((double)bmp_height / 8) * 8);
            // Only the first bmp_height rows are filled; the padding rows keep the new bitmap's
            // initial pixels.
            for (x_i = 0; x_i < bmp_width_in_chunk; x_i++)
            {
                for (y_i = 0; y_i < bmp_height; y_i++)
                {
                    ((Bitmap)pictureBox_retest.Image).SetPixel(x_i, y_i, color_background);
                }
            }

            literals_drawn = 0;
            // Reverses the encoder's start index: the offset plus the left edge, plus the top
            // chunk row times the width.
            position = offset + x_left + y_up * bmp_width_in_chunk;
            line_start = (position / bmp_width_in_chunk) * bmp_width_in_chunk + x_left;
            int line_end = (line_start + box_width);
            int skip_count;
            do
            {
                int literal_count = data[counter++];
                // 0xff marks a three-value count: high byte, then low byte. Example: 0xff, 1, 44
                // decodes to 300.
                if (literal_count == 0xff)
                {
                    literal_count = data[counter++];
                    literal_count = literal_count<<8;
                    literal_count = literal_count + data[counter++];
                }
                skip_count = data[counter++];
                if (skip_count == 0xff)
                {
                    skip_count = data[counter++];
                    skip_count = skip_count << 8;
                    skip_count = skip_count + data[counter++];
                }

                while (literals_drawn < literal_count)
                {
                    // Reaching line_end moves position by the gap outside the box (width -
                    // box_width), which lands on the next row's left edge with the same in-box
                    // distance.
                    if (position < line_end)
                    {
                        // counter still points at the first literal of this record, so literals
                        // are read relative to it.
                        int p = data[counter + literals_drawn];

                        x_i = position % bmp_width_in_chunk;
                        y_i = position / bmp_width_in_chunk;
                        for (int kc = 0; kc < 8; kc++)
                        {
                            // Bit kc goes to pixel row chunk_row*8+kc, the inverse of the packing
                            // in Run: a set bit is drawn black.
                            if (((1 << kc) & p) > 0)
                                ((Bitmap)pictureBox_retest.Image).SetPixel(x_i, y_i * 8 + kc, Color.Black);
                            else
                                ((Bitmap)pictureBox_retest.Image).SetPixel(x_i, y_i * 8 + kc, Color.White);
                        }

                        position++;
                        literals_drawn++;
                    }
                    else
                    {
                        position += bmp_width_in_chunk - box_width;
                        line_start = line_start + bmp_width_in_chunk;
                        line_end = line_end + bmp_width_in_chunk;
                    }
                }
                // The skip counts only in-box chunks. One wrap is applied here, and the literal
                // loop above applies any further ones.
                position = position + skip_count;
                counter = counter + literal_count;
                literals_drawn = 0;

                if (position >= line_end)
                {

                    position += bmp_width_in_chunk - box_width;

                    line_start = line_start + bmp_width_in_chunk;
                    line_end = line_end + bmp_width_in_chunk;
                }

            } while (skip_count != 0);
            pictureBox_retest.Dock = DockStyle.Fill;
            pictureBox_retest.Refresh();
            // Compressed entries, header included, as a percentage of the plain array length.
            // Example: 150 against 600 shows 25.00.
            label_compression_ratio.Text = "Compression Ratio is ( Compressed Bytes / Uncompressd Bytes ): %" + string.Format("{0:0.00}", (100.0 * this.Compressed_Image.data.Count) / bmp_8x1bit_in_line.Length);
        }

        /// <summary>
        /// Shows a fixed information box; it reads and changes no image state.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Copyright (c) 2018 Dana Whitlow\r\n\r\n" +
                            "This software is provided as Freeware for private non-commercial or educational use, including non-profit organization.\r\n\r\n" +
                            "visit: https://tools.example/bictes",
                            "About",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1,
                            0,
                            "http://tools.example/bictes/");
        }

        private void button_copy_padding_Click(object sender, EventArgs e)
        {
            string out_compressed = "uint8_t compressed_image[] = { ";
            foreach (int x in this.Compressed_Image.data) out_compressed = out_compressed + x.ToString() + ", ";
            out_compressed = (out_compressed.Remove(out_compressed.Length - 2));
            out_compressed = out_compressed + " };\r\n";
            // Adds the box's top-left corner: x is a pixel column, y is a chunk row, so the pixel
            // row is y*8.
            out_compressed = out_compressed +
                "uint16_t compressed_image_x_left_coordinate = " + this.Compressed_Image.x_left_coordinate.ToString() + ";\r\n" +
                "uint16_t compressed_image_y_up_coordinate = " + this.Compressed_Image.y_up_coordinate.ToString() + ";";
            Clipboard.SetText(out_compressed);
        }
        
    }

    /// <summary>
    /// PictureBox that applies a chosen InterpolationMode when painting; with NearestNeighbor,
    /// zoomed images keep hard pixel edges.
    /// </summary>
    public class PictureBoxWithInterpolationMode : PictureBox
    {
        public InterpolationMode InterpolationMode { get; set; }
        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            // Set before the base paint, because the base paint does the scaled drawing with this
            // Graphics.
            paintEventArgs.Graphics.InterpolationMode = InterpolationMode;
            base.OnPaint(paintEventArgs);
        }
    }
}
