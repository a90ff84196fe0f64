using System;
using System.Collections.Generic;
using System.Drawing;

namespace OCR
{
    /// <summary>
    /// Overview of all OCR result blocks.
    /// </summary>
    public interface OCRBlock : IDisposable
    {
        /// <summary>
        /// Identifies the block within its page.
        /// </summary>
        String ID { get; }
        String Name { get; }
 
        /// <summary>
        /// Block type
        /// </summary>
        BlockType Type { get; }

        /// <summary>
        /// Block rectangles (all rectangles are in the same coordinate system with
        /// Rectangle "Location" position in the upper left corner of the image)
        /// </summary>
        List<Rectangle> Region { get; }
 
        /// <summary>
        /// Image block information.
        /// </summary>
        OCRImageProperty Image { get; }
 
        /// <summary>
        /// Text block information
        /// </summary>
        OCRTextProperty Text { get; }
 
        /// <summary>
        /// table block information
        /// </summary>
        OCRTableProperty Table { get; }

    }
}
