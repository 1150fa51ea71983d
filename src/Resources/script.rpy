# Placeholder: stands for the translated script script.rpy.
