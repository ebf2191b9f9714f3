/*
 * Declares a three-member enum with explicit values 0, 1 and 2.
 */
namespace Xwin.Class
{
    public enum TIPO_COLONNA { T = 0, N = 1, B = 2 }
}
