// Replacement for the maker's common library: a size fitted into a box, keeping the aspect ratio.
namespace PuCommon.Model
{
    public class PuSize
    {
        #region Fields

        private readonly float _boxWidth;
        private readonly float _boxHeight;

        #endregion

        /// <summary>The box; also the size until SetPreviewSize is called.</summary>
        public PuSize(float width, float height)
        {
            _boxWidth = width;
            _boxHeight = height;
            Width = width;
            Height = height;
        }

        public float Width { get; private set; }
        public float Height { get; private set; }

        /// <summary>Sets Width and Height to the given size scaled (up or down) to fit the box, keeping its aspect ratio.</summary>
        public void SetPreviewSize(float width, float height)
        {
            if (width <= 0 || height <= 0)
                return;
            var scale = System.Math.Min(_boxWidth / width, _boxHeight / height);
            Width = width * scale;
            Height = height * scale;
        }
    }
}
