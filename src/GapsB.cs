// TEMPORARY placeholders: each is replaced by its real body beside its siblings, then this file goes.
internal unsafe partial class Module1
{
    internal static void bua(eka.types.go* @out, eka.types.go* @in) { throw null; }
    internal static void cio(updater.Source* self) { throw null; }
    internal static void cix(eka.types.jx* a, eka.vector_detail.jz* inserter, uint n) { throw null; }
    internal static void cyi(updater.FileInfo* @out, updater.FileInfo* @in) { throw null; }
    internal static void czs(updater.UpdateInfo* to, updater.UpdateInfo* from) { throw null; }
    internal static void dai(updater.FileInfo* self) { throw null; }
    internal static void ddc(eka.types.variant_t.init_variant_visitor* visitor, eka.types.variant_t* variant) { throw null; }
    internal static void dhs(eka.types.variant_t* v, eka.types.da* t) { throw null; }
    internal static void dhu(eka.types.variant_t* v, eka.types.cr* t) { throw null; }
    internal static void dhw(eka.types.variant_t* v, eka.jt* t) { throw null; }
    internal static void dhy(eka.types.variant_t* v, eka.types.go* t) { throw null; }
    internal static void dic(eka.types.variant_t* v, eka.hj* t) { throw null; }
    internal static int dix(eka.SerObjDescriptor** descr) { throw null; }
    internal static int dkt(eka.types.lq* vec, uint size) { throw null; }
    internal static void dpi(eka.types.lq* vector, eka.vector_detail.inserter_default_1_t* inserter, uint n) { throw null; }
    internal static void dpq(eka.jt* @out, eka.jt* @in) { throw null; }
    internal static void dqc(updater.FileInfo* begin, updater.FileInfo* end) { throw null; }
    internal static void epx(updater.Source* @out, updater.Source* @in) { throw null; }
    internal static void err(updater.UpdateInfo* to, updater.UpdateInfo* from) { throw null; }
    internal static void ers(updater.FileInfo* to, updater.FileInfo* from) { throw null; }
    internal static void ert(updater.FileInfo* @out, updater.FileInfo* @in) { throw null; }
}
