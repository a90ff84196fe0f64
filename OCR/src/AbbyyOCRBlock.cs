/*
 * Wraps one engine layout block. At construction it copies the block's name, id, mapped type and
 * region rectangles, and for text blocks it also builds an AbbyOCRTextProperty. Dispose disposes
 * that text property and then fully releases the block COM object.
 */
using FREngine;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OCR
{
    public class AbbyyOCRBlock : OCRBlock, IDisposable
    {
        private block _block;
        private IEngine _engine;

        public AbbyyOCRBlock(IEngine engine, block block)
        {
            _block = block;
            _engine = engine;
            Name = _block.Name;
            ID = _block.Id;
            // Maps the engine block type onto BlockType; only TEXT blocks get a Text property
            // further down.
            switch (_block.Type)
            {
                case BlockTypeEnum.BT_Text:
                    Type = BlockType.TEXT;
                    break;
                case BlockTypeEnum.BT_Table:
                    Type = BlockType.TABLE;
                    break;
                case BlockTypeEnum.BT_Picture:
                    Type = BlockType.IMAGE;
                    break;
                default:
                    // Any block type other than text, table or picture, such as a barcode or a
                    // checkmark, is kept as an unknown block.
                    Type = BlockType.UNKNOWN;
                    break;

            }
            Region = new List<Rectangle>();
            // Each region index gives one rectangle, with region[i] as x and the differences as
            // size. E.g. 10, 20, 110, 70 gives a rectangle at (10, 20) with width 100 and height
            // 50.
            for (int i = 0; i < _block.Region.Count; i++)
            {
                var region = _block.Region;
                Region.Add(
                    new Rectangle(
                        region[i],
                        region.Top[i],
                        region.Right[i] - region[i],
                        region.Bottom[i] - region.Top[i]
                        )
                    );
            }
            // Other block types leave Text null, which Dispose checks before disposing it.
            if (Type == BlockType.TEXT)
                Text = new AbbyOCRTextProperty(_engine, _block.TextBlockProperties);
        }


        public string ID { get; private set; }

        public string Name { get; private set; }

        public BlockType Type { get; private set; }

        public OCRTextProperty Text { get; private set; }

        public List<Rectangle> Region { get; private set; }

        public OCRImageProperty Image
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public OCRTableProperty Table
        {
            get
            {
                throw new NotImplementedException();
            }
        }


        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            if(Text != null)
            {
                Text.Dispose();
            }
            // Nulling the field keeps a second Dispose from releasing the block again.
            if (_block != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(_block);
                _block = null;
            }
        }
    }
}
