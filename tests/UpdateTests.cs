using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Tests
{
    public class UpdateTests
    {
        [Fact]
        public void Placeholder()
        {
            Assert.True(true);
        }
    }
}
