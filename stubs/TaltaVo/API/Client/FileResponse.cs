// Stand-in for the maker's library TaltaVo: a downloaded file.
using System;
using System.IO;

namespace TaltaVo.API.Client
{
    /// <summary>A downloaded file.</summary>
    public class FileResponse : IDisposable
    {
        public FileResponse(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; }

        /// <inheritdoc />
        public void Dispose() => Stream?.Dispose();
    }
}
