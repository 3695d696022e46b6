/*
 * Checks that ControlRecyclingVersion keeps the given owner as Source and the revision number, and
 * throws ArgumentNullException for a null owner.
 */
using System;
using Avalonia.Controls.Recycling.Model;
using Xunit;

namespace AvaloniaParts.Tests;

public class ControlRecyclingVersionTests
{
    [Fact]
    public void Stamps_owner_and_revision_and_rejects_a_null_owner()
    {
        var owner = new object();

        var version = new ControlRecyclingVersion(owner, 7);

        Assert.Same(owner, version.Source);
        Assert.Equal(7, version.Revision);
        Assert.Throws<ArgumentNullException>(() => new ControlRecyclingVersion(null!, 1));
    }
}
