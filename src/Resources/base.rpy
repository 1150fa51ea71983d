# Placeholder: stands for the translated script base.rpy.
