/*
 * Pins the exact filter strings built from an UpdaterConfig: the order of the keys, which keys
 * each builder emits, and when a key is dropped.
 */
using System;
using Enterprise.UpdaterPDK.AI.Interop;
using Enterprise.UpdaterPDK.Interfaces;
using Xunit;

public class FiltersTests
{
    [Fact]
    public void EachBuilderGivesTheFilterStringForItsInputs()
    {
        var id = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
        var config = new UpdaterConfig { ApplicationName = "App", InstallationId = id, UserInstructionSet = "x64" };

        // Keys appear in a fixed order, components are joined with commas, and true becomes
        // Retranslation=1.
        Assert.Equal("ApplicationName=App;Components=A,B;InstructionSet=x64;InstallationId=0f8fad5b-d9cb-469f-a165-70867728950e;Retranslation=1",
            UpdaterFiltersBuilder.BuildFilters(config, new[] { "A", "B" }, true));
        // The self-updater variant uses i386 instead of the config's x64, adds no Components and
        // sets Retranslation to 0.
        Assert.Equal("ApplicationName=App;InstructionSet=i386;InstallationId=0f8fad5b-d9cb-469f-a165-70867728950e;Retranslation=0",
            UpdaterFiltersBuilder.BuildFiltersForSelfUpdater(config));
        // The Ksc variant takes its name directly and emits neither InstructionSet nor
        // InstallationId.
        Assert.Equal("ApplicationName=Ksc;Components=C;Retranslation=1",
            UpdaterFiltersBuilder.BuildFiltersForKsc("Ksc", new[] { "C" }));
    }
}

public class FilterRulesTests
{
    [Fact]
    public void APairIsLeftOutExactlyWhenItsValueIsEmpty()
    {
        var config = new UpdaterConfig { ApplicationName = "App", InstallationId = Guid.Empty, UserInstructionSet = string.Empty };

        // Guid.Empty, an empty instruction set and an empty component list all drop their pairs.
        // Retranslation stays because its value, 0, is not empty.
        Assert.Equal("ApplicationName=App;Retranslation=0", UpdaterFiltersBuilder.BuildFilters(config, new string[0], false));
    }
}
