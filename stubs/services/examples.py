#!/usr/bin/env python3
# Service stand-in: prints the catalog's addresses to try in flickfetch (each handler's examples()).
import importlib, os, pkgutil, sys

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import handlers

print("Addresses to try (stubs/catalog.json):")
for info in pkgutil.iter_modules(handlers.__path__):
    module = importlib.import_module("handlers." + info.name)
    for line in getattr(module, "examples", lambda: [])():
        print("  " + line)
