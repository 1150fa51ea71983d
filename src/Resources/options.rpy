# Placeholder: stands for the translated script options.rpy.
