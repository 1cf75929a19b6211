/*
 * Marks a property, at most once per property, and keeps the constructor flag in a private field
 * that has no accessor.
 */
using System;

namespace SolvoRa.Domain.Attributes;

[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
public class KeyGarsarel : Attribute
{
    private readonly bool _isKeyGarsarel;

    public KeyGarsarel(bool isKeyGarsarel = true)
    {
        _isKeyGarsarel = isKeyGarsarel;
    }
}
