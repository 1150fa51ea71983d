# Placeholder: stands for the translated script 00layout.rpy.
