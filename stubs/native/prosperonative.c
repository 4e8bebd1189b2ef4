/*
 * Stand-in for the native Windows DLLs that the middle tier calls through DllImport
 * (005_DalsaNex/src/NativeMethods.cs, 002_DorraTra/src/NativeMethods.cs):
 *   prosperocalc.dll / garvizacalc.dll  - Calculate
 *   prosperodb.dll   / garvizadb.dll    - Mask, UnMask
 * Built by gcc into one shared library, libprosperonative.so; the dllmap entries in
 * DalsaNex.dll.config point all four DLL names at it.
 *
 * Every export is Cdecl and takes (UTF-16 input, UTF-16 output buffer, buffer length in
 * characters), as CharSet.Unicode marshals String and StringBuilder. The output is always
 * NUL-terminated within bufferLen; the return value is a status code (0 = done).
 *
 * Calculate: "About" gives the engine's version text, "WinVer" the operating system's,
 * anything else is read as an arithmetic formula (+ - * / parentheses, decimals, unary
 * minus) and its result comes back as text; a formula that cannot be read gives an error text.
 *
 * Mask / UnMask: a deterministic, reversible encoding of stored credentials. Each printable
 * ASCII character is rotated within the 94 printable characters by a step that depends on its
 * position; other characters are kept. The output has the input's length and stays printable,
 * so it fits the same nvarchar columns and can be compared in SQL.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <math.h>
#include <sys/utsname.h>

typedef uint16_t utf16;

#define NATIVE_OK 0
#define NATIVE_FORMULA_ERROR 1
#define NATIVE_BUFFER_TOO_SMALL 2

#define ENGINE_VERSION "1.0"
#define MAX_NESTING 200

static size_t utf16_len(const utf16 *s)
{
    size_t n = 0;
    if (s)
        while (s[n])
            n++;
    return n;
}

/* Copies n units into out (capacity len, NUL included); truncates when it does not fit. */
static int put_units(utf16 *out, int len, const utf16 *s, size_t n)
{
    int result = NATIVE_OK;
    if (!out || len <= 0)
        return NATIVE_BUFFER_TOO_SMALL;
    if (n > (size_t)len - 1)
    {
        n = (size_t)len - 1;
        result = NATIVE_BUFFER_TOO_SMALL;
    }
    memcpy(out, s, n * sizeof(utf16));
    out[n] = 0;
    return result;
}

static int put_ascii(utf16 *out, int len, const char *s)
{
    utf16 units[512];
    size_t n = 0;
    for (; s[n] && n < sizeof(units) / sizeof(units[0]) - 1; n++)
        units[n] = (unsigned char)s[n];
    units[n] = 0;
    return put_units(out, len, units, n);
}

static int equals_ascii(const utf16 *s, const char *a)
{
    size_t i = 0;
    if (!s)
        return 0;
    for (; a[i]; i++)
        if (s[i] != (unsigned char)a[i])
            return 0;
    return s[i] == 0;
}

/* ---- formula reader: expr := term {(+|-) term}; term := factor {(*|/) factor};
        factor := (-|+) factor | ( expr ) | number ---- */

struct formula
{
    const utf16 *s;
    size_t pos;
    int depth;
    char error[128];
};

static double read_expr(struct formula *f);

static void fail(struct formula *f, const char *what)
{
    if (!f->error[0])
        snprintf(f->error, sizeof(f->error), "Error: %s at position %zu", what, f->pos + 1);
}

static utf16 peek(struct formula *f)
{
    while (f->s[f->pos] == ' ' || f->s[f->pos] == '\t')
        f->pos++;
    return f->s[f->pos];
}

static double read_number(struct formula *f)
{
    double value = 0, scale = 1;
    int digits = 0;
    while (f->s[f->pos] >= '0' && f->s[f->pos] <= '9')
    {
        value = value * 10 + (f->s[f->pos++] - '0');
        digits++;
    }
    if (f->s[f->pos] == '.')
    {
        f->pos++;
        while (f->s[f->pos] >= '0' && f->s[f->pos] <= '9')
        {
            value = value * 10 + (f->s[f->pos++] - '0');
            scale *= 10;
            digits++;
        }
    }
    if (!digits)
        fail(f, "number expected");
    return value / scale;
}

static double read_factor(struct formula *f)
{
    utf16 c = peek(f);
    double value;
    if (++f->depth > MAX_NESTING)
    {
        fail(f, "formula nested too deeply");
        return 0;
    }
    if (c == '-' || c == '+')
    {
        f->pos++;
        value = read_factor(f);
        if (c == '-')
            value = -value;
    }
    else if (c == '(')
    {
        f->pos++;
        value = read_expr(f);
        if (!f->error[0] && peek(f) != ')')
            fail(f, "')' expected");
        f->pos++;
    }
    else if ((c >= '0' && c <= '9') || c == '.')
        value = read_number(f);
    else
    {
        fail(f, c ? "number expected" : "unexpected end of formula");
        value = 0;
    }
    f->depth--;
    return value;
}

static double read_term(struct formula *f)
{
    double value = read_factor(f);
    utf16 c;
    while (!f->error[0] && ((c = peek(f)) == '*' || c == '/'))
    {
        size_t at = f->pos++;
        double rhs = read_factor(f);
        if (c == '*')
            value *= rhs;
        else if (rhs == 0 && !f->error[0])
        {
            f->pos = at;
            fail(f, "division by zero");
        }
        else
            value /= rhs;
    }
    return value;
}

static double read_expr(struct formula *f)
{
    double value = read_term(f);
    utf16 c;
    while (!f->error[0] && ((c = peek(f)) == '+' || c == '-'))
    {
        f->pos++;
        value = c == '+' ? value + read_term(f) : value - read_term(f);
    }
    return value;
}

static int calculate_formula(const utf16 *expr, utf16 *out, int len)
{
    struct formula f = { expr, 0, 0, "" };
    char text[64];
    char *comma;
    double value;
    if (peek(&f) == 0)
        return put_ascii(out, len, "Error: empty formula"), NATIVE_FORMULA_ERROR;
    value = read_expr(&f);
    if (!f.error[0] && peek(&f) != 0)
        fail(&f, "unexpected character");
    if (!f.error[0] && !isfinite(value))
        fail(&f, "result out of range");
    if (f.error[0])
        return put_ascii(out, len, f.error), NATIVE_FORMULA_ERROR;
    snprintf(text, sizeof(text), "%.15g", value == 0 ? 0.0 : value);
    if ((comma = strchr(text, ',')) != NULL) /* a locale's decimal comma */
        *comma = '.';
    return put_ascii(out, len, text);
}

int Calculate(const utf16 *a_szExpr, utf16 *strOut, int bufferLen)
{
    char text[512];
    struct utsname os;
    if (equals_ascii(a_szExpr, "About"))
    {
        snprintf(text, sizeof(text), "Calculation engine %s (stand-in, libprosperonative, %d-bit)",
                 ENGINE_VERSION, (int)(sizeof(void *) * 8));
        return put_ascii(strOut, bufferLen, text);
    }
    if (equals_ascii(a_szExpr, "WinVer"))
    {
        if (uname(&os) != 0)
            return put_ascii(strOut, bufferLen, "unknown operating system");
        snprintf(text, sizeof(text), "%s %s %s (%s)", os.sysname, os.release, os.version, os.machine);
        return put_ascii(strOut, bufferLen, text);
    }
    if (!a_szExpr)
        return put_ascii(strOut, bufferLen, "Error: empty formula"), NATIVE_FORMULA_ERROR;
    return calculate_formula(a_szExpr, strOut, bufferLen);
}

/* ---- Mask / UnMask ---- */

#define PRINTABLE_FIRST 0x21
#define PRINTABLE_COUNT 94

static int mask_step(size_t i)
{
    return (int)((i * 37 + 19) % PRINTABLE_COUNT);
}

static int transform(const utf16 *in, utf16 *out, int len, int direction)
{
    size_t n = utf16_len(in), i;
    int result;
    if (!out || len <= 0)
        return NATIVE_BUFFER_TOO_SMALL;
    result = n > (size_t)len - 1 ? NATIVE_BUFFER_TOO_SMALL : NATIVE_OK;
    if (result != NATIVE_OK)
        n = (size_t)len - 1;
    for (i = 0; i < n; i++)
    {
        utf16 c = in[i];
        if (c >= PRINTABLE_FIRST && c < PRINTABLE_FIRST + PRINTABLE_COUNT)
        {
            int k = (c - PRINTABLE_FIRST + direction * mask_step(i) + PRINTABLE_COUNT) % PRINTABLE_COUNT;
            c = (utf16)(PRINTABLE_FIRST + k);
        }
        out[i] = c;
    }
    out[n] = 0;
    return result;
}

int Mask(const utf16 *a_szExpr, utf16 *strOut, int bufferLen)
{
    return transform(a_szExpr, strOut, bufferLen, 1);
}

int UnMask(const utf16 *a_szExpr, utf16 *strOut, int bufferLen)
{
    return transform(a_szExpr, strOut, bufferLen, -1);
}
