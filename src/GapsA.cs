// TEMPORARY placeholders: each is replaced by its real body beside its siblings, then this file goes.
internal unsafe partial class Module1
{
    internal static void bsl(eka.types.da* self, uint pos_tag, uint count, uint ch, uint pos) { throw null; }
    internal static void bso(eka.types.da* self, sbyte* s, uint n) { throw null; }
    internal static void bta(eka.types.gb* self, eka.types.gb* other) { throw null; }
    internal static void buz(eka.types.cr* self, uint pos_tag, uint n) { throw null; }
    internal static eka.types.cr* bve(eka.types.cr* self) { throw null; }
    internal static void bwd(eka.types.gp* self, eka.types.gp* other) { throw null; }
    internal static uint bzu(eka.types.cr* os, eka.stream.format_options_t* options, uint value, uint radix, int a, uint b) { throw null; }
    internal static eka.stream.ii* caf(eka.stream.ii* os, eka.format_iid* value) { throw null; }
    internal static uint ccd(eka.types.cr* stream, sbyte* str, uint n, eka.mpl_v2.cg tag) { throw null; }
    internal static void cck(eka.types.cr* self, uint n) { throw null; }
    internal static uint ccn(eka.types.cr* os, uint n, uint ch, eka.mpl_v2.cg tag) { throw null; }
    internal static void cdm(eka.Exception* self) { throw null; }
    internal static std.hi* cel(std.hi* self, sbyte* _Ptr, uint _Count) { throw null; }
    internal static std.hi* cfg(std.hi* self, sbyte* _Ptr, uint _Count) { throw null; }
    internal static void cgh(eka.types.hq* self) { throw null; }
    internal static void cgq(eka.types.hq* self) { throw null; }
    internal static void cjz(eka.types.gp* self, eka.types.gp* other) { throw null; }
    internal static void ckc(eka.types.cr* self, uint pos_tag, uint count, uint ch, uint pos) { throw null; }
    internal static void cke(eka.types.cr* self, char* s, uint n) { throw null; }
    internal static void ckl(eka.types.cr* self) { throw null; }
    internal static void cqv(eka.detail.TraceStream2* os, int a, uint b, char* str, uint n) { throw null; }
    internal static void csn(eka.detail.TraceStream2* os, int a, uint b, sbyte* str, uint n) { throw null; }
    internal static void csq(eka.detail.TraceStream2* traceStream) { throw null; }
}
