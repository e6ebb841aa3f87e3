/*
 * Declares an empty internal class named Type, which has no members.
 */
using System;

namespace AT4500
{
    class Type
    {
    }
}
