/*
 * Checks CodeMapper's primary and secondary maps. The same input can map differently in each map.
 * An unknown code gives an empty string from the primary map but a fixed fallback text from the
 * secondary one, and null or empty input gives an empty string from both. Inputs and expected
 * texts come from NameLookup.GetString, which returns each id's own digits.
 */
using App.Xml;
using Xunit;

namespace MiteRia.Tests
{
    public class CodeMapperTests
    {
        [Fact]
        public void MapsEachTableWithItsOwnCasesAndFallback()
        {
            Assert.Equal(NameLookup.GetString(6386), CodeMapper.MapPrimaryCode(NameLookup.GetString(662)));
            Assert.Equal(NameLookup.GetString(7555), CodeMapper.MapSecondaryCode(NameLookup.GetString(6753)));
            Assert.Equal(NameLookup.GetString(977), CodeMapper.MapPrimaryCode(NameLookup.GetString(697)));
            Assert.Equal(NameLookup.GetString(4705), CodeMapper.MapSecondaryCode(NameLookup.GetString(697)));
        }

        [Fact]
        public void UnknownAndMissingCodes()
        {
            Assert.Equal("", CodeMapper.MapPrimaryCode("XX"));
            Assert.Equal(NameLookup.GetString(4948), CodeMapper.MapSecondaryCode("XX"));
            Assert.Equal("", CodeMapper.MapPrimaryCode(null));
            Assert.Equal("", CodeMapper.MapSecondaryCode(null));
            Assert.Equal("", CodeMapper.MapSecondaryCode(""));
        }
    }
}
