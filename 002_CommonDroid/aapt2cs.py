#!/usr/bin/env python3
# Makes an Android project's C# Resource class at build time, as a Xamarin.Android build does:
# Debian's aapt reads the manifest and the resources (with those of the libraries the project
# uses), writes R.java, and its ids become the partial class Resource of the project's namespace.
# A library's ids are fields that the app sets to its own values (UpdateIdValues).
#   aapt2cs.py NAMESPACE MANIFEST OUT.cs RESDIR [LIBNAMESPACE=LIBRESDIR ...] [--library]
import os, re, shutil, subprocess, sys, tempfile

FRAMEWORK = "/usr/share/android-framework-res/framework-res.apk"


def aapt(manifest, resdirs, library, work):
    # aapt takes lower-case file names only; Resource keeps the names as the files spell them.
    names, args = {}, []
    for n, resdir in enumerate(resdirs):
        copy = os.path.join(work, "res%d" % n)
        for folder in os.listdir(resdir):
            os.makedirs(os.path.join(copy, folder))
            for f in os.listdir(os.path.join(resdir, folder)):
                shutil.copy(os.path.join(resdir, folder, f), os.path.join(copy, folder, f.lower()))
                names[os.path.splitext(f)[0].lower()] = os.path.splitext(f)[0]
        args += ["-S", copy]
    gen = os.path.join(work, "gen")
    os.makedirs(gen)
    subprocess.check_call(["aapt", "package", "-f", "-m", "--auto-add-overlay", "-M", manifest, "-I", FRAMEWORK,
                           "-J", gen] + args + (["--non-constant-id"] if library else []))
    rjava = [os.path.join(root, f) for root, _, files in os.walk(gen) for f in files if f == "R.java"][0]
    classes, kind = {}, None
    for line in open(rjava):
        m = re.search(r"class (\w+) \{", line)
        if m and m.group(1) != "R":
            kind = m.group(1)[0].upper() + m.group(1)[1:]
        m = re.search(r"int (\w+)=(0x[0-9a-f]+);", line)
        if m:
            classes.setdefault(kind, []).append((names.get(m.group(1), m.group(1)), m.group(2)))
    return classes


def main():
    args = [a for a in sys.argv[1:] if a != "--library"]
    library = "--library" in sys.argv
    namespace, manifest, out, resdir = args[:4]
    libs = [a.split("=", 1) for a in args[4:]]
    work = tempfile.mkdtemp()
    try:
        classes = aapt(manifest, [resdir] + [d for _, d in libs], library, work)
        lines = ["// Made at build time by 002_CommonDroid/aapt2cs.py from the R.java that aapt wrote; do not edit.",
                 "#pragma warning disable 1591", "", "namespace %s {" % namespace, "\tpublic partial class Resource {"]
        for kind, fields in sorted(classes.items()):
            lines += ["\t\tpublic partial class %s {" % kind]
            lines += ["\t\t\tpublic %s %s = %s;" % ("static int" if library else "const int", n, v) for n, v in fields]
            if library:
                lines += ["\t\t\tstatic %s() {" % kind, "\t\t\t\tglobal::Android.Runtime.ResourceIdManager.UpdateIdValues();", "\t\t\t}"]
            lines += ["\t\t}"]
        if libs:
            lines += ["\t\tpublic static void UpdateIdValues() {"]
            for n, (libnamespace, libdir) in enumerate(libs):
                libwork = os.path.join(work, "lib%d" % n)
                os.makedirs(libwork)
                with open(os.path.join(libwork, "AndroidManifest.xml"), "w") as f:
                    f.write('<manifest xmlns:android="http://schemas.android.com/apk/res/android" package="lib.ids" />')
                for kind, fields in sorted(aapt(os.path.join(libwork, "AndroidManifest.xml"), [libdir], True, libwork).items()):
                    lines += ["\t\t\tglobal::%s.Resource.%s.%s = global::%s.Resource.%s.%s;" % (libnamespace, kind, name, namespace, kind, name)
                              for name, _ in fields]
            lines += ["\t\t}"]
        lines += ["\t}", "}", "#pragma warning restore 1591", ""]
        with open(out, "w") as f:
            f.write("\n".join(lines))
    finally:
        shutil.rmtree(work)


main()
