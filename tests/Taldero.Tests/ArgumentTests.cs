/*
 * Tests the verify tool's command-line parser, which fills the shared argument-option instance
 * from a list of switches and file paths. Each parse starts again from the defaults, and bad input
 * throws before any file path is kept. The paths point at example files beside the test binaries,
 * because the parser checks that the verify files exist.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Utility;
using Xunit;

// The argument options are one shared instance that the viewer screen test also sets.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Taldero.Tests
{
    public class ArgumentTests
    {
        private static readonly string Src = Path.Combine(AppContext.BaseDirectory, "examples", "devcmnt_src.xml");
        private static readonly string Dst = Path.Combine(AppContext.BaseDirectory, "examples", "devcmnt_dst.xml");

        /// <summary>
        /// Every test reuses the single ArugmentOptionEntity.Instance, so the results of one parse
        /// stay visible until the next parse resets them.
        /// </summary>
        private static void Parse(params string[] args)
        {
            ArugmentOptionEntity.Instance.ParseArguments(new List<string>(args));
        }

        [Fact]
        public void GoodArgumentsSetFilesAndOptions()
        {
            // The free arguments fill the source and then the destination in order. /O:1, /D:2 and
            // /W:123 map to the caller, data type and window handle asserted below, and /H sets
            // hidden mode.
            Parse("/O:1", "/C:ja-JP", "/D:2", "/W:123", Src, Dst, "/H");
            var options = ArugmentOptionEntity.Instance;
            Assert.Equal(Src, options.SrcFilePath);
            Assert.Equal(Dst, options.DstFilePath);
            Assert.Equal(Caller.GXWorks3, options.Caller);
            Assert.Equal("ja-JP", options.Culture);
            Assert.Equal(DataType.Ladder, options.DataType);
            Assert.Equal(new IntPtr(123), options.WindowHandle);
            Assert.True(options.HiddenMode);

            // A second launch starts from the defaults again; an unknown culture falls back to English.
            Parse("/C:fr-FR");
            Assert.Equal("en-US", options.Culture);
            Assert.Equal(DataType.Unknown, options.DataType);
            Assert.Equal(string.Empty, options.SrcFilePath);
        }

        /// <summary>
        /// A data-type number out of range, a non-numeric window handle and an empty value all
        /// throw ArgumentException.
        /// </summary>
        [Theory]
        [InlineData("/D:5")]
        [InlineData("/W:abc")]
        [InlineData("/D:")]
        public void WrongOptionValueIsAnArgumentError(string option)
        {
            Assert.Throws<ArgumentException>(() => Parse(option, Src, Dst));
        }

        [Fact]
        public void SourceWithoutDestinationOrAThirdFileIsAnArgumentError()
        {
            // A single path on its own and a third path both throw.
            Assert.Throws<ArgumentException>(() => Parse(Src));
            Assert.Throws<ArgumentException>(() => Parse(Src, Dst, Src));
            // A failed parse leaves the source path empty instead of keeping a path it read before
            // the error.
            Assert.Equal(string.Empty, ArugmentOptionEntity.Instance.SrcFilePath);
        }

        [Fact]
        public void MissingVerifyFileGivesFileNotFoundWithItsCode()
        {
            string missing = Path.Combine(AppContext.BaseDirectory, "no_such_file.xml");
            // The source exists but the destination does not; the exception carries that path and
            // the verify-file error code.
            var error = Assert.Throws<TalderoFileNotFoundException>(() => Parse(Src, missing));
            Assert.Equal(missing, error.FilePath);
            Assert.Equal(ErrorCodes.VerifyFileNotFound, error.ErrorCode);
            Assert.Equal(string.Empty, ArugmentOptionEntity.Instance.SrcFilePath);
        }
    }
}
